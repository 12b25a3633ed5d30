namespace RentaDor.Properties
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute(), System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("RentaDor.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap Address_Book_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Address_Book_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Address_Book_Gray_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Address_Book_Gray_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Arrow_Down_12x12
        {
            get
            {
                object obj = ResourceManager.GetObject("Arrow_Down_12x12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Compose_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Compose_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Compose_Gray_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Compose_Gray_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Connect_COM_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Connect_COM_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Connect_COM_Gray_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Connect_COM_Gray_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap delete_gray_icon12x12
        {
            get
            {
                object obj = ResourceManager.GetObject("delete_gray_icon12x12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap delete_red_icon12x12
        {
            get
            {
                object obj = ResourceManager.GetObject("delete_red_icon12x12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Disconnect_COM_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Disconnect_COM_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Disconnect_COM_Gray_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Disconnect_COM_Gray_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Download_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Download_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Download_Headers_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Download_Headers_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Draft_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Draft_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Edit_Blue_16x16
        {
            get
            {
                object obj = ResourceManager.GetObject("Edit_Blue_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Email_Filter_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Email_Filter_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Email_Filter_Gray_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Email_Filter_Gray_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Email_Notification_350x150
        {
            get
            {
                object obj = ResourceManager.GetObject("Email_Notification_350x150", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Favorite_Yellow_16x16
        {
            get
            {
                object obj = ResourceManager.GetObject("Favorite_Yellow_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Favorite_Yellow_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Favorite_Yellow_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Favorite_Yellow_Outline_16x16
        {
            get
            {
                object obj = ResourceManager.GetObject("Favorite_Yellow_Outline_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Favorite_Yellow_Outline_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Favorite_Yellow_Outline_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RALVIDOR_Logo_200x100
        {
            get
            {
                object obj = ResourceManager.GetObject("RALVIDOR_Logo_200x100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Forward_Blue_16x16
        {
            get
            {
                object obj = ResourceManager.GetObject("Forward_Blue_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Forward_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Forward_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Forward_Gray_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Forward_Gray_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap horizontal_green_animated
        {
            get
            {
                object obj = ResourceManager.GetObject("horizontal_green_animated", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Inbox_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Inbox_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap loading
        {
            get
            {
                object obj = ResourceManager.GetObject("loading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Login_Screen_560x220
        {
            get
            {
                object obj = ResourceManager.GetObject("Login_Screen_560x220", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Mail_Unread
        {
            get
            {
                object obj = ResourceManager.GetObject("Mail_Unread", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap New_Email_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("New_Email_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap New_Email_Blue_24x241
        {
            get
            {
                object obj = ResourceManager.GetObject("New_Email_Blue_24x241", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Outbox_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Outbox_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Print_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Print_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Read_Email_Blue_16x16
        {
            get
            {
                object obj = ResourceManager.GetObject("Read_Email_Blue_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap red_circle16x16
        {
            get
            {
                object obj = ResourceManager.GetObject("red_circle16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Refresh_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Refresh_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Refresh_Gray_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Refresh_Gray_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Reply_Blue_16x16
        {
            get
            {
                object obj = ResourceManager.GetObject("Reply_Blue_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Reply_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Reply_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Reply_Gray_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Reply_Gray_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap search_Blue
        {
            get
            {
                object obj = ResourceManager.GetObject("search_Blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Send_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Send_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Send_Gray_24X24
        {
            get
            {
                object obj = ResourceManager.GetObject("Send_Gray_24X24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Sent_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Sent_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Trash_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Trash_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ttfbmp
        {
            get
            {
                object obj = ResourceManager.GetObject("ttfbmp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Unread_Email_Blue_16x16
        {
            get
            {
                object obj = ResourceManager.GetObject("Unread_Email_Blue_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Unread_Email_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("Unread_Email_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap User_Login_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("User_Login_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap User_Login_Gray_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("User_Login_Gray_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon V_Mail_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("V_Mail_24x24", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap V_Mail_IDP_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("V_Mail_IDP_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap V_Mail_NET_Blue_24x24
        {
            get
            {
                object obj = ResourceManager.GetObject("V_Mail_NET_Blue_24x24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
