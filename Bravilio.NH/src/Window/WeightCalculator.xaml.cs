using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Bravilio.NH.Window
{
    /// <summary>
    /// Weight calculation of a resident: the details entered (WeightCalcDetails) and the text of
    /// the result (WeightCalcString), which the caller stores on the resident.
    /// </summary>
    public partial class WeightCalculator : BaseWindow
    {
        /// <summary>
        /// The entries of one weight calculation, kept on the resident between openings.
        /// </summary>
        public class WCdetails
        {
            public string PreviousWeight { get; set; }
            public string CurrentWeight { get; set; }
            public string Period { get; set; }
        }

        public WeightCalculator()
        {
            InitializeComponent();
        }

        public WCdetails WeightCalcDetails { get; set; }

        public string WeightCalcString { get; set; }

        private void WeightCalculator_Loaded(object sender, RoutedEventArgs e)
        {
            // The callers write both values back however the dialog closes: unless OK is clicked
            // they stay as given.
            if (WeightCalcDetails != null)
            {
                previousWeight.Text = WeightCalcDetails.PreviousWeight;
                currentWeight.Text = WeightCalcDetails.CurrentWeight;
                period.Text = WeightCalcDetails.Period;
            }
            WeightCalcString = Calculate(WeightCalcDetails);
        }

        private void Weight_Changed(object sender, TextChangedEventArgs e)
        {
            result.Text = Calculate(Entered());
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            WeightCalcDetails = Entered();
            WeightCalcString = Calculate(WeightCalcDetails);
            Close();
        }

        private WCdetails Entered()
        {
            return new WCdetails { PreviousWeight = previousWeight.Text, CurrentWeight = currentWeight.Text, Period = period.Text };
        }

        /// <summary>Change from the previous to the current weight, in pounds and percent of the previous.</summary>
        private static string Calculate(WCdetails details)
        {
            double before, now;
            if (details == null
                || !double.TryParse(details.PreviousWeight, NumberStyles.Float, CultureInfo.CurrentCulture, out before)
                || !double.TryParse(details.CurrentWeight, NumberStyles.Float, CultureInfo.CurrentCulture, out now)
                || before <= 0)
                return null;
            double change = now - before;
            string text = string.Format(CultureInfo.CurrentCulture, "{0} lbs to {1} lbs: {2} of {3:0.#} lbs ({4:0.#}%)",
                before, now, change < 0 ? "loss" : "gain", System.Math.Abs(change), System.Math.Abs(change) / before * 100);
            if (!string.IsNullOrWhiteSpace(details.Period))
                text += " in " + details.Period.Trim();
            return text;
        }
    }
}
