/*
 * Holds one level's display text and key as two strings. Both start as empty strings and are read
 * and written through plain properties with no checks.
 */
namespace Zallenix.WinformsControls
{
    public class AssignmentListLevel
    {
        /// <summary>
        /// Because the fields start empty, Text and Key return "" rather than null until a caller
        /// assigns null.
        /// </summary>
        private string sText = "";
        private string sKey = "";

        /// <summary>
        /// Consturctor
        /// </summary>
        public AssignmentListLevel()
        {
        }

        public string Text
        {
            get
            {
                return this.sText;
            }
            set
            {
                this.sText = value;
            }
        }

        public string Key
        {
            get
            {
                return this.sKey;
            }
            set
            {
                this.sKey = value;
            }
        }
    }
}
