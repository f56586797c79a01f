/*
 * Serializable return value signalling that a request could not be processed, with a settable
 * reason code.
 */
using System;

namespace Velrato.Core.Interfaces
{
    [Serializable]
    public class UnableToProcessRequestReturnValue
    {
        /// <summary>
        /// Unknown is the first member, so it is the zero value.
        /// </summary>
        public enum Reason
        {
            Unknown,
            NotSupported,
            Security
        }

        #region Instance variables
        /// <summary>
        /// The constructor leaves this unset, so a new instance reports Unknown until a reason is
        /// assigned.
        /// </summary>
        Reason mUnableToProcessRequestReason;
        #endregion

        #region Properties

        public Reason UnableToProcessRequestReason
        {
            get { return mUnableToProcessRequestReason; }
            set { mUnableToProcessRequestReason = value; }
        }

        #endregion

        #region Constructors

        public UnableToProcessRequestReturnValue()
        {

        }

        #endregion
    }
}
