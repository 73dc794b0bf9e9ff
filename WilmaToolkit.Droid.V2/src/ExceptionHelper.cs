/*
 * Turns an API error exception into user-facing text, falling back to a localized generic message
 * when the error has no description.
 */
using System;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Helpers;

namespace WilmaToolkit.Droid.V2
{
    public class ExceptionHelper
    {
        public static string MakeErrorText(ApiErrorException e)
        {
            if (String.IsNullOrEmpty(e.WilmaError.Description))
            {
                return LocalizationHelper.GetLocalizedText("occurred_error");
            }
            return e.WilmaError.Description;
        }
    }
}
