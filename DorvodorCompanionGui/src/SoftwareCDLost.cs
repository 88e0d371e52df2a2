using System;

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Tells where to get a product key when the software's CD case is lost.
    /// </summary>
    public class SoftwareCDLost : MessageScreen
    {
        public SoftwareCDLost()
            : base(ScreenID.SCREEN_NO_CD_CASE)
        {
            Heading = Strings.BaseCompanionControl_NoCDCaseCaption;
            Message = Strings.String_LostCD_ContactDealer + Environment.NewLine + Environment.NewLine
                + Strings.String_FAQ_HowDoIGetProductKeys + Environment.NewLine
                + Strings.String_FAQ_AnswerHowDoIGetProductKeys;
            BaseControlHeader.Values.Image = Properties.Resources.Question24;
        }
    }
}
