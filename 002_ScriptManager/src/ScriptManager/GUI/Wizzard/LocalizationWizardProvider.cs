/*
 * Supplies Russian captions to Telerik wizard and message-box controls by overriding each
 * localization provider's string lookup by id. Wizard ids that are not listed get an empty string,
 * while unlisted message-box ids fall back to the base provider's text.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls;

namespace ScriptManager.GUI.Wizzard
{
    class RadWizardLocalizationProvider_Rus : RadWizardLocalizationProvider
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case "BackButtonText":
                    return "<   Назад";

                case "NextButtonText":
                    return "Вперед   >";

                case "CancelButtonText":
                    return "Отменить";

                case "FinishButtonText":
                    return "Завершить";

                case "HelpButtonText":
                    // The help caption is returned as Telerik HTML-like markup, which draws the
                    // word underlined.
                    return "<html><u>Помощь</u></html>";
                
                // Any other wizard id yields an empty string rather than the base provider's
                // default.
                default:
                    return string.Empty;
            }
        }
    }

    public class RadMessageLocalizationProvider_Rus : RadMessageLocalizationProvider
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case "Abort":
                    return "Прервать";
                case "Cancel":
                    return "Отменить";
                case "Ignore":
                    return "Игнорировать";
                case "No":
                    return "Нет";
                case "OK":
                    return "ОК";
                case "Retry":
                    return "Повторить";
                case "Yes":
                    return "Да";
                default:
                    // Ids without a Russian entry here get the base provider's text.
                    return base.GetLocalizedString(id);
            }
        }
    }
}
