/*
 * An exception type that carries a user-facing message, extra text and a help id beside the
 * technical message; HelpDemo holds the defaults the one-argument constructor fills in.
 */
using System;

namespace RenteLor
{
    public static class HelpDemo
    {
        public static string _helpDemoMessage = "this is an unexpected error";
        public static string _HelpIdDemoMessage = "SolrodorUnexpectedError";
    }

    public class SolrodorExceptions : Exception
    {
        public string UserMessage { get; set; }

        public string AdditionalText { get; set; }

        public string HelpId { get; set; }

        /// <summary>
        /// AdditionalText stays null with this constructor.
        /// </summary>
        public SolrodorExceptions(string msg) : base(msg)
        {
            UserMessage = HelpDemo._helpDemoMessage;
            HelpId = HelpDemo._HelpIdDemoMessage;

        }

        public SolrodorExceptions(string msg, string userMessage, string additionalText, string helpId) : base(msg)
        {
            UserMessage = userMessage;
            HelpId = helpId;
            AdditionalText = additionalText;

        }

    }
}
