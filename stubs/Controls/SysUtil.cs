// Stand-in for the maker's shared message-box helpers (SysFramework.Tools.SysUtil)
// and the file-type enum of SysFramework: alerts and the about box are real message boxes.
using System;
using System.Windows.Forms;

namespace SysFramework
{
    /// <summary>Kind of list a tree node reads; 0 (unnamed) means none was given.</summary>
    public enum EnumFileType
    {
        SYS_FIND_FILESLIST = 1
    }
}

namespace SysFramework.Tools
{
    /// <summary>The buttons of an alert. The spellings the program uses for the same choice share a value.</summary>
    public enum Choice
    {
        none = 0,
        OK = 1,
        YesNo = 2,
        YESNO = YesNo,
        _YesNo = YesNo
    }

    /// <summary>The icon of an alert. The spellings the program uses for the same icon share a value.</summary>
    public enum IconType
    {
        Info = 1,
        Information = Info,
        INFORMATION = Info,
        Asterisk = Info,
        Question = 2,
        _Question = Question,
        Warning = 3,
        Error = 4,
        ERROR = Error
    }

    public static class SysUtil
    {
        /// <summary>
        /// When set, alerts and the about box are handed to it (caption, text, buttons, icon) and its answer is
        /// returned instead of showing a box: for tests and runs without a user.
        /// </summary>
        public static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> AlertHandler { get; set; }

        public static DialogResult ShowAlert(string p_strCaption, string p_strMessage)
        {
            return Show(p_strCaption, p_strMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowAlert(string p_strCaption, string p_strMessage, Choice p_eChoice, IconType p_eIconType)
        {
            return Show(p_strCaption, p_strMessage, ToButtons(p_eChoice), ToIcon(p_eIconType));
        }

        public static DialogResult ShowAlert(string p_strCompany, string p_strProduct, string p_strMessage, Choice p_eChoice, IconType p_eIconType)
        {
            return Show(Caption(p_strCompany, p_strProduct), p_strMessage, ToButtons(p_eChoice), ToIcon(p_eIconType));
        }

        /// <summary>The message followed by the link text and its address.</summary>
        public static DialogResult ShowAlert(string p_strCompany, string p_strProduct, string p_strMessage, string p_strLinkText,
            string p_strLinkUrl, Choice p_eChoice, IconType p_eIconType)
        {
            string strMessage = p_strMessage;
            if (!string.IsNullOrEmpty(p_strLinkText) || !string.IsNullOrEmpty(p_strLinkUrl))
                strMessage += Environment.NewLine + Environment.NewLine + (p_strLinkText ?? string.Empty)
                    + (string.IsNullOrEmpty(p_strLinkUrl) ? string.Empty : " " + p_strLinkUrl);
            return Show(Caption(p_strCompany, p_strProduct), strMessage, ToButtons(p_eChoice), ToIcon(p_eIconType));
        }

        /// <summary>The about box: product, version, company and website.</summary>
        public static void ShowAboutUs(string p_strCompany, string p_strProduct, string p_strVersion, string p_strWebsite)
        {
            string strText = p_strProduct + Environment.NewLine + "Version " + p_strVersion + Environment.NewLine
                + Environment.NewLine + p_strCompany + Environment.NewLine + p_strWebsite;
            Show("About " + p_strProduct, strText, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static string Caption(string p_strCompany, string p_strProduct)
        {
            return ((p_strCompany ?? string.Empty) + " " + (p_strProduct ?? string.Empty)).Trim();
        }

        private static DialogResult Show(string p_strCaption, string p_strMessage, MessageBoxButtons p_eButtons, MessageBoxIcon p_eIcon)
        {
            Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> objHandler = AlertHandler;
            if (objHandler != null)
                return objHandler(p_strCaption, p_strMessage, p_eButtons, p_eIcon);
            return MessageBox.Show(p_strMessage ?? string.Empty, p_strCaption ?? string.Empty, p_eButtons, p_eIcon);
        }

        private static MessageBoxButtons ToButtons(Choice p_eChoice)
        {
            return p_eChoice == Choice.YesNo ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
        }

        private static MessageBoxIcon ToIcon(IconType p_eIconType)
        {
            switch (p_eIconType)
            {
                case IconType.Info: return MessageBoxIcon.Information;
                case IconType.Question: return MessageBoxIcon.Question;
                case IconType.Warning: return MessageBoxIcon.Warning;
                case IconType.Error: return MessageBoxIcon.Error;
                default: return MessageBoxIcon.None;
            }
        }
    }
}
