/*
 * Carries an error number and error text, both handed unchanged to the HSXmlException base
 * constructor.
 */
namespace Alnonex.Framework.Communication
{
    /// <summary>
    /// HSXmlWriter操作相关的异常。
    /// </summary>
    public class HSXmlWriterException : HSXmlException
    {
        public HSXmlWriterException(int errNo, string errInfo)
            : base(errNo, errInfo)
        {
        }
    }
}
