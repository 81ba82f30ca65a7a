namespace ScriptManager.Helpers
{
    /// <summary>
    /// Licence detection results as the service puts them in ServerInfo.Inffo.Err.
    /// </summary>
    static class ProductLicense
    {
        public enum ErrorDetectingLicence
        {
            NoError = 0
        }
    }
}
