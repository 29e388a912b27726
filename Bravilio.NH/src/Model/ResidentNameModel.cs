/*
 * Plain holder for a resident's first and last name. It has no base class and raises no change
 * notifications, so bound views do not learn of later edits. The setters only skip assignments of
 * an equal value.
 */
using System;

namespace Bravilio.NH.Model
{
    /// <summary>
    /// First and last name of a resident.
    /// </summary>
    public class ResidentNameModel
    {
        #region Fields
        private String firstName;
        private String lastName;
        #endregion

        #region Construction
        public ResidentNameModel()
        {
        }
        #endregion

        #region Properties
        public String FirstName
        {
            get { return firstName; }
            set
            {
                if (firstName != value)
                {
                    firstName = value;
                }
            }
        }

        public String LastName
        {
            get { return lastName; }
            set
            {
                if (lastName != value)
                {
                    lastName = value;
                }
            }
        }

        #endregion
    }
}
