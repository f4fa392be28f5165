/*
 * Immutable four-part version number whose parts are fixed at construction and exposed through
 * read-only properties.
 */
using System;

using System.Globalization; // for making the 4 digit string for output

namespace Sydeza.SelvoVel
{
    public class SmcVersion
    {
        private readonly int upper;
        private readonly int middle;
        private readonly int lower;
        private readonly int build;

        public SmcVersion(int upper,int middle,int lower,int build)
        {
        this.upper = upper;
        this.middle=    middle;

            this.lower=     lower;

            this.build=     build;
        }
        #region Properties

        public int Build
        {
            get { return build; }
        }

        public int Lower
        {
            get { return lower; }
        }

        public int Middle
        {
            get { return middle; }
        }

        /// <summary>
        /// Return a decimal delaminated string to a user.
        /// </summary>
        public string Text
        {
            get
            {
                return String.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}",
                        new object[] { Upper, Middle, Lower, Build });
            }
        }

        public int Upper
        {
            get { return upper; }
        }

        #endregion

        public override string ToString()
        {
            return Text;
        }
    }

}
