namespace BelveVik.WirelessDesigner
{
    public static class GlobalFormater
    {
        //////////////////////////////////////////////////////////////////
        // Named:	Double2dBm
        // Purpose:	convert double to string representation of dBm value
        // Params:
        //	[in] double dBmVal - value to format
        // Returns:
        //  string - formatted as <+/-><value>dBm
        //           where value has 1 decimal values of precision
        public static string Double2dBm(double dBmVal)
        {
            // F1 below uses the current culture, so the separator may be a comma.
            string aDBmStr;

            //format the power so it always has 1 digit after the decimal point
            aDBmStr = dBmVal.ToString("F1");
            //add the '+' sign if needed
            if (dBmVal > 0.0)
            {
                // Any value above zero gets a plus, so 0.04 gives "+0.0dBm".
                aDBmStr = string.Format("+{0}dBm", aDBmStr);
            }
            else
            {
                // Zero or negative values add no sign, so -3.5 gives "-3.5dBm".
                aDBmStr = string.Format("{0}dBm", aDBmStr);
            }

            return aDBmStr;
        }
    }
}
