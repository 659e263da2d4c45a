/*
 * An exception for barcode failures that keeps its own message, read through getError, and offers
 * three shared message texts. Both constructors call the base Exception without a message, so
 * Message holds the system default rather than errMessage.
 */
using System;

namespace DorveRex.Barcode.Common
{
    /// <summary>
    /// 条码执行异常
    /// </summary>
    internal class BarcodeException : Exception
    {

        // Error messages
        public static string ERR_MSG_INVALID_DATA_MESSAGE = "Invalid Data Message";//无效数据
        public static string ERR_MSG_INVALID_PARAMETERS = "Invalid Parameters";//无效参数
        public static string ERR_MSG_UNKNOWN = "Unknown";//未知错误
        private string errMessage;

        /// <summary>
        /// With no argument, the stored message is ERR_MSG_UNKNOWN.
        /// </summary>
        public BarcodeException()
        {
            this.errMessage = ERR_MSG_UNKNOWN;
        }

        public BarcodeException(string errMessage)
        {
            this.errMessage = errMessage;
        }

        public string getError()
        {
            return errMessage;
        }

    }
}
