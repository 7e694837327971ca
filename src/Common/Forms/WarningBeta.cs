using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace Common.Forms
{
public class WarningBeta
{
    public static bool Show()
    {
        return Show(null);
    }

    /// <summary>
    /// Show warning if beta.
    /// Usage: Only build for beta must contain 4 decimal, and fourth part not zero
    /// </summary>
    /// <param name="expireAfter">If set will expire the showed time after specified number of days</param>
    /// <returns>True if user acnowledged otherwise false.</returns>
    public static bool Show(uint? expireAfter)
    {
        return Show(null, expireAfter, false);
    }
    /// <summary>
    /// Show warning if beta.
    /// Usage: Only build for beta must contain 4 decimal, and fourth part not zero
    /// </summary>
    /// <param name="expireAfter">If set will expire the showed time after specified number of days</param>
    /// <returns>True if user acnowledged otherwise false.</returns>
    public static bool Show(uint? expireAfter, bool forceBeta)
    {
        return Show(null, expireAfter, forceBeta);
    }
    /// <summary>
    /// Show warning if beta.
    /// Usage: Only build for beta must contain 4 decimal, and fourth part not zero
    /// </summary>
    /// <param name="parent">Use parent icon</param>
    /// <param name="expireAfter">If set will expire the showed time after specified number of days</param>
    /// <returns>True if user acnowledged otherwise false.</returns>
    public static bool Show(Form parent, uint? expireAfter, bool forceBeta)
    {
        string aVersion = Version.GetProgVersion(true, true);

        // Only show as beta if forced or if version number is 4. decimal not 0.
        if (forceBeta || isBeta(expireAfter))
        {
            // Shown when forced or when isBeta holds, and the dialog's result decides the return
            // value.
            frmVersionBeta aFrmWarning = new frmVersionBeta();     
            aFrmWarning.Text = Application.ProductName;
            aFrmWarning.Text += " v";
            aFrmWarning.Text += aVersion;
            aFrmWarning.ExpireDate = null;
            if (parent != null)
            {
                aFrmWarning.Icon = parent.Icon;
            }
            if (expireAfter != null)
            {
                // The expiry date is the earlier of the creation and last-write days plus
                // expireAfter days, with the time cut off. For example, with creation two days
                // before the last write and expireAfter 30, expiry is 30 days after creation.
                DateTime aDateWebSite = File.GetCreationTime(Assembly.GetExecutingAssembly().Location).AddDays((uint)expireAfter).Date;
                DateTime aDateLocal = File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location).AddDays((uint)expireAfter).Date;
                DateTime aExpireDate = ((aDateWebSite < aDateLocal) ? aDateWebSite : aDateLocal);
                aFrmWarning.ExpireDate = aExpireDate;
            }

            return (DialogResult.OK == aFrmWarning.ShowDialog());
        }
        else
        {
            // A non-beta build counts as acknowledged.
            return true;
        }

    }

    public static bool isBeta(uint? expireAfter)
    {
        // expireAfter has no effect on the result.
        return isBeta();
    }

    public static bool isBeta()
    {
        string aVersion;
        string aDigits = string.Empty;
        List<int> aVersionValues = new List<int>();
        // Beta-status when fourth part (0-3) of the version number is not 0
        bool aBetaStatus = true;

        aVersion = Application.ProductVersion;

        // Characters other than digits and '.' are skipped, so "1.2.3-rc4" gives [1, 2, 34]. An
        // empty part, as in "1..2", fails to parse and is dropped, which shifts the later parts
        // forward.
        for(int i = 0; i < aVersion.Length; i++)
        {
            if(char.IsDigit(aVersion[i]))
            {
                aDigits += aVersion[i];
            }
            else if(aVersion[i] == '.')
            {
                try
                {
                    aVersionValues.Add(int.Parse(aDigits));
                }
                catch
                {

                }
                aDigits = string.Empty;
            }
        }

        // The last part has no trailing dot.
        if(aDigits.Length > 0)
        {
            try
            {
                aVersionValues.Add(int.Parse(aDigits));
            }
            catch
            {

            }
        }

        if(aVersionValues.Count >= 4)
        {
            aBetaStatus = aVersionValues[3] != 0;

        }

        return aBetaStatus;

    }
}
}
