using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using RentaDor.DataGateway;
using RentaDor.Entity;

namespace RentaDor
{
    /// <summary>
    /// Shared helpers: the logger, the application and database folders, time stamps and the
    /// address, size and status conversions the gateways and forms use.
    /// </summary>
    internal static class CommonHelper
    {
        private static readonly FalconMegaSolutions.Logger.Logger logger = new FalconMegaSolutions.Logger.Logger();

        public static FalconMegaSolutions.Logger.Logger GetLoggerInstance
        {
            get { return logger; }
        }

        public static string GetApplicationFolderPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/'); }
        }

        public static string GetDatabaseFolderPath
        {
            get { return Path.Combine(GetApplicationFolderPath, "Data"); }
        }

        public static long DateTimeToUnixTimeStamp(DateTime dateTime)
        {
            // A DateTime of Unspecified kind is taken as local time.
            return new DateTimeOffset(dateTime).ToUnixTimeSeconds();
        }

        /// <summary>
        /// Cuts the text to the column length it is stored in.
        /// </summary>
        public static string GetString(string value, int maxLength)
        {
            // Null passes through; "abcdef" with maxLength 4 gives "abcd".
            if (value == null || value.Length <= maxLength)
            {
                return value;
            }
            return value.Substring(0, maxLength);
        }

        public static string GetEmailAddressesString(List<string> addresses)
        {
            // Blank entries are dropped and the rest trimmed: [" a ", "", "b"] gives "a,b".
            return addresses == null ? string.Empty : string.Join(",", addresses.Where(a => !string.IsNullOrWhiteSpace(a)).Select(a => a.Trim()));
        }

        public static string GetEmailAddressesString(MimeKit.InternetAddressList addresses, out List<Tuple<string, string>> listOfNameAndAddress)
        {
            listOfNameAndAddress = new List<Tuple<string, string>>();
            foreach (var mailbox in addresses.Mailboxes)
            {
                listOfNameAndAddress.Add(new Tuple<string, string>(mailbox.Name, mailbox.Address));
            }
            return GetEmailAddressesString(listOfNameAndAddress.Select(a => a.Item2).ToList());
        }

        public static List<string> CreateListFromCommaSeperatedString(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return new List<string>();
            }
            // Splits on both comma and semicolon, so "a; b,,c" gives [a, b, c]; null or empty
            // gives an empty list.
            return value.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(a => a.Trim()).Where(a => a.Length > 0).ToList();
        }

        public static string ConvertToDataSizeString(double bytes)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            int unit = 0;
            // Divides by 1024 up to TB, so 1536 gives "1.5 KB" and anything larger than TB stays
            // in TB. Math.Abs lets negative sizes scale too.
            while (Math.Abs(bytes) >= 1024 && unit < units.Length - 1)
            {
                bytes /= 1024;
                unit++;
            }
            return string.Format("{0:0.##} {1}", bytes, units[unit]);
        }

        public static ToMobileMessageStatus GetTerminalSendingMessageStatus(int status)
        {
            // Integers outside the enum map to undefined instead of being cast.
            return Enum.IsDefined(typeof(ToMobileMessageStatus), status) ? (ToMobileMessageStatus)status : ToMobileMessageStatus.undefined;
        }

        public static RentaDorUserRole GetUserRole(string userName)
        {
            using (IBridaliaMembershipLinqProvider provider = new BridaliaMembershipLinqProvider(GetLoggerInstance))
            {
                RentaDorUser user = provider.GetUser(userName);
                // An unknown user gets the Standard role.
                return user == null ? RentaDorUserRole.Standard : user.UserRole;
            }
        }

        /// <summary>
        /// The text of an HTML body: style, script and head dropped, a line break where a line or
        /// block ends, the other tags removed and entities decoded.
        /// </summary>
        public static string HtmlToText(string html)
        {
            // Step order matters. Style, script and head go first together with their content.
            // Source line breaks then become spaces, so only break and block-closing tags produce
            // lines. Entities are decoded last so a decoded "&lt;" is not stripped as a tag. For
            // example, "<p>a</p><p>b</p>" becomes "a", a new line, then "b".
            string text = Regex.Replace(html, @"<(style|script|head)[^>]*>.*?</\1>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, @"\s*\r?\n\s*", " ");
            text = Regex.Replace(text, @"<(br|/p|/div|/tr|/h\d|/li)[^>]*>", Environment.NewLine, RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]+>", string.Empty);
            return WebUtility.HtmlDecode(text).Trim();
        }
    }
}
