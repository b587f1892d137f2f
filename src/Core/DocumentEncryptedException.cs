using Infragistics.Documents.Core;
using System;

namespace Infragistics.Documents.Core
{
    /// <summary>
    /// An exception that is thrown when an stream is detected to have encryption since it is not supported.
    /// </summary>
    [Serializable( )]
    public class DocumentEncryptedException : InvalidOperationException
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of DocumentEncryptedException with serialized data
        /// </summary>
        protected DocumentEncryptedException( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
            : base( info, context )
        {
        }

        /// <summary>
        /// Initializes a new instance of the DocumentEncryptedException class
        /// </summary>
        public DocumentEncryptedException( )
            : base( Utilities.GetString( "LE_DocumentEncryptedException_DefaultMessage" ) )
        {
        }

        /// <summary>
        /// Initializes a new instance of the DocumentEncryptedException class with message text
        /// </summary>
        /// <param name="message">A description of this exception</param>
        public DocumentEncryptedException( string message )
            : base( message )
        {
        }

        /// <summary>
        /// Initializes a new instance of the DocumentEncryptedException class with message text and nested exception
        /// </summary>
        /// <param name="message">A description of this exception</param>
        /// <param name="innerException">A nested exception</param>
        public DocumentEncryptedException( string message, Exception innerException )
            : base( message, innerException )
        {
        }
        #endregion
    }
}
