// Stand-in for the MvvmValidation library (no served package): the members Bravilio.NH calls.
// Rules are kept per target (the property named by the expression) and really evaluated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;

namespace MvvmValidation
{
    public class RuleResult
    {
        public bool IsValid { get; private set; }
        public string Error { get; private set; }

        public static RuleResult Valid() => new RuleResult { IsValid = true };
        public static RuleResult Invalid(string error) => new RuleResult { IsValid = false, Error = error };
        public static RuleResult Assert(bool condition, string errorMessage) => condition ? Valid() : Invalid(errorMessage);
    }

    public class ValidationResult
    {
        private readonly List<KeyValuePair<string, string>> errors = new List<KeyValuePair<string, string>>();

        public bool IsValid => errors.Count == 0;
        /// <summary>
        /// ErrorList yields plain error strings in this stub, whereas in MvvmValidation it is a
        /// collection of ValidationError objects that carry the text and its target.
        /// </summary>
        public IEnumerable<string> ErrorList => errors.Select(e => e.Value);

        internal void Add(string target, string error) => errors.Add(new KeyValuePair<string, string>(target, error));
        internal IEnumerable<string> For(string target) => errors.Where(e => e.Key == target).Select(e => e.Value);

        public override string ToString() => string.Join(Environment.NewLine, ErrorList);
    }

    public class ValidationResultChangedEventArgs : EventArgs
    {
        /// <summary>
        /// These arguments carry only the target, without the new result that the library's
        /// ResultChanged arguments also hold.
        /// </summary>
        public ValidationResultChangedEventArgs(string target) { Target = target; }
        public string Target { get; }
    }

    public class ValidationHelper
    {
        private readonly List<KeyValuePair<string, Func<RuleResult>>> rules = new List<KeyValuePair<string, Func<RuleResult>>>();
        private readonly Dictionary<string, List<string>> errors = new Dictionary<string, List<string>>();

        public event EventHandler<ValidationResultChangedEventArgs> ResultChanged;

        public void AddRule(Expression<Func<object>> target, Func<RuleResult> validateDelegate)
        {
            rules.Add(new KeyValuePair<string, Func<RuleResult>>(NameOf(target), validateDelegate));
        }

        public void RemoveAllRules()
        {
            rules.Clear();
            var targets = errors.Keys.ToList();
            errors.Clear();
            foreach (var t in targets) OnChanged(t);
        }

        public ValidationResult Validate(Expression<Func<object>> target) => Validate(NameOf(target));

        public ValidationResult Validate(string target)
        {
            Evaluate(target);
            return GetResult(target);
        }

        public ValidationResult ValidateAll()
        {
            foreach (var target in rules.Select(r => r.Key).Distinct().ToList())
                Evaluate(target);
            return GetResult();
        }

        public ValidationResult GetResult()
        {
            var result = new ValidationResult();
            foreach (var e in errors)
                foreach (var msg in e.Value) result.Add(e.Key, msg);
            return result;
        }

        public ValidationResult GetResult(string target)
        {
            var result = new ValidationResult();
            if (errors.TryGetValue(target ?? "", out var list))
                foreach (var msg in list) result.Add(target, msg);
            return result;
        }

        private void Evaluate(string target)
        {
            var list = rules.Where(r => r.Key == target)
                            .Select(r => r.Value())
                            .Where(r => !r.IsValid)
                            .Select(r => r.Error)
                            .ToList();
            bool had = errors.ContainsKey(target);
            if (list.Count > 0) errors[target] = list; else errors.Remove(target);
            if (had || list.Count > 0) OnChanged(target);
        }

        private void OnChanged(string target) => ResultChanged?.Invoke(this, new ValidationResultChangedEventArgs(target));

        private static string NameOf(Expression<Func<object>> target)
        {
            Expression body = target.Body;
            if (body is UnaryExpression u) body = u.Operand;
            return body is MemberExpression m ? m.Member.Name : body.ToString();
        }
    }

    public class NotifyDataErrorInfoAdapter : INotifyDataErrorInfo
    {
        private readonly ValidationHelper validator;

        public NotifyDataErrorInfoAdapter(ValidationHelper validator)
        {
            this.validator = validator ?? throw new ArgumentNullException(nameof(validator));
            validator.ResultChanged += (s, e) => ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(e.Target));
        }

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public bool HasErrors => !validator.GetResult().IsValid;

        public IEnumerable GetErrors(string propertyName) => validator.GetResult(propertyName).ErrorList.ToList();
    }
}
