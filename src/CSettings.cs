/*
 * Holds the unit converter's user settings and saves or loads them under a per-user registry key.
 * The settings are a number format index from 0 to 3, a decimal-place count for each format, the
 * last tab, a groups string and an ad flag. The current format picks which slot of the
 * decimal-place array SetDecimalPlaces, GetDecimalPlaces and GetFormat use, so the format should
 * be set before the places. GetFormat turns the format and its places into a .NET numeric format
 * string.
 */
using System;
using Microsoft.Win32;

public class CSettings
{

    /// <summary>
    /// Index into the four-slot arrays below; SetNumberFormat keeps it within 0 to 3.
    /// </summary>
    int m_nNumberFormat;
    public string m_strCurrentTab;
    /// <summary>
    /// One entry per format index, 0 to 3.
    /// </summary>
    public int[] m_vDecimalPlaces = new int[] { 10, 14, 15, 15 };
    public int[] m_vMaxDecimalPlaces = new int[] { 10, 14, 15, 15 };
    public string m_strGroups = "";
    public int m_nShowAd = 1;

    public CSettings()
    {
        m_nNumberFormat = 0;
    }

    public void SetNumberFormat(int nFormat)
    {
        // Values outside 0 to 3 are ignored, and the previous format stays.
        if ((nFormat >= 0) && (nFormat <= 3))
        {
            m_nNumberFormat = nFormat;
        }
    }

    public int GetNumberFormat()
    {
        return m_nNumberFormat;
    }

    public void SetDecimalPlaces(int nDecimalPlaces)
    {
        // There is no range check: the value is stored as given, for the current format only.
        m_vDecimalPlaces[m_nNumberFormat] = nDecimalPlaces;
    }

    public int GetDecimalPlaces()
    {
        return GetDecimalPlaces(m_nNumberFormat);
    }

    public int GetDecimalPlaces(int nFormat)
    {
        return m_vDecimalPlaces[nFormat];
    }

    public string GetFormat()
    {
        return GetFormat(m_nNumberFormat, m_vDecimalPlaces);
    }

    /// <summary>
    /// nFormat must be 0 to 3, or the array index below throws. Example: format 1 with the default
    /// array gives "F" plus 14, that is "F14"; format 3 falls to the default case and gives "G15".
    /// </summary>
    public string GetFormat(int nFormat, int[] decimalPlaces)
    {
        string strReturn;

        switch (nFormat)
        {
            case 0:
                strReturn = "G";
                break;
            case 1:
                strReturn = "F";
                break;
            case 2:
                strReturn = "E";
                break;
            default:
                strReturn = "G";
                break;
        }
        strReturn += Convert.ToString(decimalPlaces[nFormat]);

        return strReturn;
    }

    public static string m_regPath = @"Software\Galrilor\Unit Converter Basic";

    public bool SaveSettingsToRegistry()
    {
        // Open or Create User Registry subKey
        RegistryKey regKey = Registry.CurrentUser;
        // CreateSubKey opens the key under HKEY_CURRENT_USER with write access, creating it if it
        // is missing.
        regKey = regKey.CreateSubKey(m_regPath);

        for (int i = 0; i < m_vDecimalPlaces.Length; i++)
        {
            // Written as decim0 to decim3, the names LoadSettingsFromRegistry reads back.
            regKey.SetValue("decim" + i.ToString(), m_vDecimalPlaces[i]);
        }
        regKey.SetValue("lastPage", m_strCurrentTab);
        regKey.SetValue("format", GetNumberFormat());
        regKey.SetValue("groups", m_strGroups);
        regKey.SetValue("showAd", m_nShowAd);

        regKey.Close();
        // No exception is caught here, so a failing registry call propagates instead of returning
        // false.
        return true;
    }

    public bool LoadSettingsFromRegistry()
    {
        RegistryKey regKey = null;
        try
        {
            // Open or Create User Registry subKey
            regKey = Registry.CurrentUser.OpenSubKey(m_regPath);

            for (int i = 0; i < m_vDecimalPlaces.Length; i++)
            {
                // A missing value comes back null and the int cast throws, which ends the load
                // with false; fields already assigned keep their new values.
                m_vDecimalPlaces[i] = (int)regKey.GetValue("decim" + i.ToString());
            }
            m_strCurrentTab = (string)regKey.GetValue("lastPage");
            SetNumberFormat((int)regKey.GetValue("format"));
            SetDecimalPlaces(m_vDecimalPlaces[GetNumberFormat()]);
            m_strGroups = (string)regKey.GetValue("groups");
            m_nShowAd = (int)regKey.GetValue("showAd");

            regKey.Close();
        }
        catch
        {
            if (regKey != null)
            {
                regKey.Close();
            }
            return false;
        }
        return true;
    }
}
