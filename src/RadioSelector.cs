namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Lists the radios of the catalogue by type and country.
    /// </summary>
    public interface RadioSelector
    {
        string[] GetRadioTypes();
        string[] GetCountries(string type);
        Radio SelectRadio(string type, string country);
    }
}
