/*
 * Checks a locally stored license file and decides whether to run the main form, show a purchase
 * dialog, or exit. CheckLicense reads and TripleDES-decrypts the file. It encrypts the stored key
 * together with the serial number of the volume named by entry 99 into a token, decrypts the
 * stored activation data several times, and compares the two through the Levenshtein helper. A
 * match starts frmMain with its timer set; a mismatch or a decrypt failure goes to
 * ShowPurchaseDialog, which rereads the file, checks its version field and product code, and shows
 * frmPurchase in one of two modes. SaveLicenseFile writes a file in the same encrypted,
 * separator-delimited format, reusing the path from entry 1 and the key and IV from entries 157
 * and 186.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Windows.Forms;
using VideoLogoRemover;

namespace App.Menus
{
    class LicenseValidator
    {
        /// <summary>
        /// Only the volume serial number out-parameter, VsSN, is read after this call.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
        static extern Int64 GetVolumeInformation(
            string rootPathName,
            System.Text.StringBuilder volumeNameBuffer,
            uint volumeNameSize,
            ref uint volumeSerialNumber,
            ref uint maximumComponentLength,
            ref uint fileSystemFlags,
            System.Text.StringBuilder fileSystemNameBuffer,
            uint fileSystemNameSize
            );
        
        /// <summary>
        /// Runs the whole validation. Any exception inside, including the specific ones thrown by
        /// inner steps, ends in the outer catch, which replaces it with a single exception built
        /// from entries 575 and 590. It may also call ShowPurchaseDialog, which can end the
        /// process.
        /// </summary>
        public static void CheckLicense()
        {
            try
            {
                string licenseText = "";
                string licensePath =
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                    + Localizer.Decode(
                        StringTable.Get(1))
                        .Substring(1);

                // existingText stays null when the read fails for any reason, and only then is the
                // bundled copy (startup folder plus entry 32) copied into place; File.Copy throws
                // if the destination already exists, and that reaches the outer catch.
                string existingText = null;
                try
                {
                    existingText = File.ReadAllText(licensePath);
                }
                catch (Exception) { }

                if (existingText == null)
                {
                    File.Copy(Application.StartupPath + StringTable.Get(32), licensePath);
                }

                try
                {
                    // The file is read again from the full decoded path; an unreadable file
                    // becomes an exception built from entries 49 and 74.
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                        + Localizer.Decode(StringTable.Get(1))))
                    {
                        licenseText =
                            sr.ReadToEnd();
                    }
                }
                catch (Exception)
                {
                    throw new Exception(
                        Localizer.Decode(
                        StringTable.Get(49))
                        + StringTable.Get(74));
                }

                System.Text.StringBuilder VsNmSB = new System.Text.StringBuilder(256);
                uint VsSN = 0;
                uint VsM = 0;
                System.Text.StringBuilder lpFileSystemNameBuffer = new System.Text.StringBuilder(256);
                uint FSN = 0;
                string RDN =
                        Localizer.Decode(
                        StringTable.Get(99));
                try
                {
                    // VsSN starts at 0 and the return value isn't checked; only an exception from
                    // the call itself, such as the DLL failing to load, reaches the catch with
                    // entry 134.
                    GetVolumeInformation(RDN, VsNmSB, Convert.ToUInt32(VsNmSB.Capacity), ref VsSN, ref VsM, ref FSN, lpFileSystemNameBuffer, Convert.ToUInt32(lpFileSystemNameBuffer.Capacity));
                }
                catch
                {
                    throw new Exception(
                        Localizer.Decode(
                        StringTable.Get(49))
                        + StringTable.Get(134));
                }

                try
                {
                    // The file holds Base64 text; b is the ciphertext, and the ASCII string made
                    // from it is replaced by the decrypted text before anything uses it.
                    byte[] b = Convert.FromBase64String(licenseText);
                    licenseText = Encoding.ASCII.GetString(b);
                    Byte[] key = new ASCIIEncoding().GetBytes(
                                                Localizer.Decode(
                                                StringTable.Get(157)));
                    Byte[] iv = new ASCIIEncoding().GetBytes(
                                                Localizer.Decode(
                                                StringTable.Get(186)));
                    Byte[] toDecrypt = b;
                    Byte[] decrypted = new byte[] { };

                    // Key and IV are the ASCII bytes of entries 157 and 186; TripleDES needs a 16
                    // or 24 byte key and an 8 byte IV, so other lengths throw and are reported
                    // with entry 231. With zero padding the decrypted text can end in '\0'
                    // characters, which are not removed here.
                    TripleDES tdes = TripleDES.Create();

                    tdes.IV = iv;
                    tdes.Key = key;
                    tdes.Mode = CipherMode.CBC;
                    tdes.Padding = PaddingMode.Zeros;

                    ICryptoTransform ct = tdes.CreateDecryptor();
                    decrypted = ct.TransformFinalBlock(toDecrypt, 0, toDecrypt.Length);
                    licenseText = new ASCIIEncoding().GetString(decrypted);
                }
                catch (Exception)
                {
                    throw new Exception(
                        Localizer.Decode(
                        StringTable.Get(49))
                        + StringTable.Get(231));
                }


                // Fields are split on decoded entry 254. Index 0 is the license key, 1 the
                // activation data, 4 the product code; fewer than five fields throws
                // IndexOutOfRangeException into the outer catch. Index 7 is optional: when it is
                // missing, RemainingDays keeps its previous value.
                string[] ArData = licenseText.Split(new string[] {
                        Localizer.Decode(
                                                StringTable.Get(254)) }, StringSplitOptions.None);
                string activationData = "";
                string licenseKey = ArData[0];
                VideoLogoRemover.frmAbout2.LicenseKey = licenseKey;
                activationData = ArData[1];
                string productCode = ArData[4];
                try
                {
                    RemainingDays = ArData[7].Trim();
                }
                catch { }
                // Decimal text of the volume serial, so the token differs from one volume to
                // another.
                string serialText = Convert.ToString(VsSN);

                int i1 = 42;
                int i2 = -230;
                // Token layout: separator (entry 293), license key, separator, serial, separator,
                // constant from entry 318, separator.
                string plainToken =
                    Localizer.Decode(
                                                StringTable.Get(293))
                    + licenseKey
                    + Localizer.Decode(
                                                StringTable.Get(293))
                    + serialText
                    + Localizer.Decode(
                                                StringTable.Get(293))
                    + Localizer.Decode(
                                                StringTable.Get(318))
                    + Localizer.Decode(
                                                StringTable.Get(293));
                string encryptedToken =
                        "";

                // Encrypted with a second key and IV (entries 349 and 386) and Base64-encoded; any
                // failure throws with entry 419 alone.
                try
                {
                    Byte[] key = new ASCIIEncoding().GetBytes(
                                                Localizer.Decode(
                                                StringTable.Get(349)));
                    Byte[] iv = new ASCIIEncoding().GetBytes(
                                                Localizer.Decode(
                                                StringTable.Get(386)));
                    Byte[] toEncrypt = new ASCIIEncoding().GetBytes(plainToken);
                    Byte[] encrypted = new byte[] { };

                    TripleDES tdes = TripleDES.Create();

                    tdes.IV = iv;
                    tdes.Key = key;
                    tdes.Mode = CipherMode.CBC;
                    tdes.Padding = PaddingMode.Zeros;

                    ICryptoTransform ct = tdes.CreateEncryptor();
                    encrypted = ct.TransformFinalBlock(toEncrypt, 0, toEncrypt.Length);
                    encryptedToken = Convert.ToBase64String(encrypted);
                }
                catch (Exception)
                {
                    throw new Exception(
                        Localizer.Decode(
                        StringTable.Get(419)));
                }

                // Worked: 42 + -230 = -188, divided by -2 gives 94, plus 6 gives 100 elements, so
                // GetUpperBound(0) is 99; the array serves only to supply that bound.
                string[] boundArray = new string[
                        (i1 + i2) / (2 * -1) + 6
                ];

                // Built from three characters of encryptedToken. Because % binds tighter than ^,
                // this is c1 ^ (c2 % 5) reduced mod 24 (0 to 23), plus c3 % 12 (0 to 11), then mod
                // 12 (0 to 11) plus 3, giving 3 to 14. Index Length - 12 needs at least 12
                // characters, which the Base64 of one 8-byte block already has.
                int loopCount = (
                    (char.Parse(encryptedToken.Substring(
                    encryptedToken.Length - 3, 1))
                    ^ char.Parse(encryptedToken.Substring(3, 1)) % 5) % 24
                    +
                    char.Parse(encryptedToken.Substring(
                    encryptedToken.Length - 12, 1)) % 12
                    )
                    % 12 + 3;

                Byte[] data_byte_array = new byte[] { };
                // activationData is decrypted loopCount times in a row, each pass taking the
                // previous pass's text (trailing nulls trimmed) as Base64 input, so the stored
                // value must have been encrypted exactly that many times. A failure on any pass
                // shows the purchase dialog and returns without running the main form here.
                while (true)
                {
                    try
                    {
                        Byte[] toDecrypt = Convert.FromBase64String(activationData);

                        Byte[] key = new ASCIIEncoding().GetBytes(
                                                    Localizer.Decode(
                                                    StringTable.Get(458)));
                        Byte[] iv = new ASCIIEncoding().GetBytes(
                                                    Localizer.Decode(
                                                    StringTable.Get(497)));
                        TripleDES tdes = TripleDES.Create();

                        tdes.IV = iv;
                        tdes.Key = key;
                        tdes.Mode = CipherMode.CBC;
                        tdes.Padding = PaddingMode.Zeros;

                        ICryptoTransform ct = tdes.CreateDecryptor();
                        data_byte_array = ct.TransformFinalBlock(toDecrypt, 0, toDecrypt.Length);
                        activationData = new ASCIIEncoding().GetString(data_byte_array).Trim('\0');
                    }
                    catch (Exception)
                    {
                        ShowPurchaseDialog();
                        return;
                    }
                    loopCount -= 1;
                    // Math.Sin(0) is 0, so the loop stops when loopCount reaches 0, after exactly
                    // loopCount passes.
                    if (loopCount <= Convert.ToInt32(Math.Sin(0))) break;
                }



                #region usage of Levenshtein
#pragma warning disable 168
                VideoLogoRemover.Levenshtein lD = new VideoLogoRemover.Levenshtein();
                // Lev is 100 minus what iLD returns for the token plus the suffix from entry 530,
                // compared against the fully decrypted activation data.
                int Lev = 100 - (lD.iLD(
                    encryptedToken + Localizer.Decode(
                                                    StringTable.Get(530)),
                                    activationData));
#pragma warning restore 168
                #endregion

                // Both bounds are the same, so this means Lev - 1 == 99, that is Lev == 100, which
                // needs iLD to return 0.
                if ((Lev - 1 >= boundArray.GetUpperBound(0) &&
                    Lev - 1 <= boundArray.GetUpperBound(0)))
                {
                    if (frmMain.Instance == null)
                    {
                        // With Lev at 100 the interval is -(200 - 350 + 50) * 10 = -(-100) * 10 =
                        // 1000 milliseconds. Run receives frmMain.Instance rather than _frmMain,
                        // so Instance must already be set when it is called.
                        frmMain _frmMain = new frmMain();
                        _frmMain.timer1
                            .Interval = -(Lev * 2 - 350 + 50) * 10;
                        _frmMain.timer1.Enabled = true;
                        System.Windows.Forms.Application.Run(frmMain.Instance);
                    }
                    else
                    {
                        // For a disposed instance nothing happens and the method returns.
                        if (frmMain.Instance.IsDisposed)
                        {
                        }
                        else
                        {
                            // An existing form gets a 1 ms interval, and a message loop runs on
                            // it.
                            frmMain.Instance.timer1
                            .Interval = 1;
                            frmMain.Instance.timer1.Enabled = true;
                            System.Windows.Forms.Application.Run(frmMain.Instance);
                        }
                    }
                }
                else
                {
                    // On a mismatch with no form yet, the purchase dialog decides; with an
                    // existing form, only its timer is set to 1 ms and enabled, and no message
                    // loop starts here.
                    if (frmMain.Instance == null)
                    {
                        ShowPurchaseDialog();
                    }
                    else
                    {
                        frmMain.Instance.timer1
                            .Interval = 1;
                        frmMain.Instance.timer1.Enabled = true;
                    }
                }
            }
            catch (Exception)
            {
               throw new Exception(
                   Localizer.Decode(
                   StringTable.Get(575)) +
                   StringTable.Get(590));
            }
        }

        public static string LicenseKey = "";
        public static string ActivationToken = "";
        public static bool IsLicensed = false;
        /// <summary>
        /// Set by CheckLicense from field 7 of the decrypted license, trimmed; it stays empty if
        /// the field is absent or no check has run.
        /// </summary>
        public static string RemainingDays = "";
        /// <summary>
        /// Rereads and decrypts the license file with the same path, key and IV as CheckLicense,
        /// then shows frmPurchase. When the dialog closes with btnExitVisible false, it runs the
        /// main form's message loop; otherwise it exits the process with code 0. Failures are
        /// rethrown as one exception built from entries 575 and 679.
        /// </summary>
        public static void ShowPurchaseDialog()
        {
            try
            {
                int seed = -400;
                string tag = StringTable.Get(615);
                string licenseText = "";

                try
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                        + Localizer.Decode(StringTable.Get(1))))
                    {
                        licenseText =
                            sr.ReadToEnd();
                    }
                }
                catch (Exception)
                {
                    throw new Exception(
                        Localizer.Decode(
                        StringTable.Get(575))
                        + StringTable.Get(74));
                }

                try
                {
                    Byte[] toDecrypt = Convert.FromBase64String(licenseText);
                    licenseText = Encoding.ASCII.GetString(toDecrypt);

                    Byte[] key = new ASCIIEncoding().GetBytes(
                                                Localizer.Decode(
                                                StringTable.Get(157)));
                    Byte[] iv = new ASCIIEncoding().GetBytes(
                                                Localizer.Decode(
                                                StringTable.Get(186)));
                    Byte[] toEncrypt = toDecrypt;
                    Byte[] decrypted = new byte[] { };

                    TripleDES tdes = TripleDES.Create();

                    tdes.IV = iv;
                    tdes.Key = key;
                    tdes.Mode = CipherMode.CBC;
                    tdes.Padding = PaddingMode.Zeros;

                    ICryptoTransform ct = tdes.CreateDecryptor();
                    decrypted = ct.TransformFinalBlock(toEncrypt, 0, toEncrypt.Length);
                    licenseText = new ASCIIEncoding().GetString(decrypted);
                }
                catch (Exception)
                {
                    throw new Exception(
                        Localizer.Decode(
                        StringTable.Get(575))
                        + StringTable.Get(231));
                }

                // Size is -(101 - 800 + 100 × tag.Length) = 699 - 100 × tag.Length, so the upper
                // bound is 698 - 100 × tag.Length and the expired branch needs Lev = 699 - 100 ×
                // tag.Length. A tag longer than 6 characters gives a negative size, which throws
                // into the outer catch.
                string[] boundArray = new string[-(
                    101 + (2 *
                    (seed)) +
                    (100 * tag.Length)
                    )];

                string[] ArData = licenseText.Split(new string[] {
                    Localizer.Decode(
                                                StringTable.Get(254)) }, StringSplitOptions.None);
                // Fields 2, 3 and 4 are the purchase id, max expiry days and product code; fewer
                // than five fields throws into the outer catch.
                string purchaseId = ArData[2];
                string maxExpDays = ArData[3];
                string productCode = ArData[4];
                string licenseVersion = "";
                bool err_read_license = false;
                // Field 7 is a version number. If it is missing, empty, non-numeric, or lower than
                // AppFiles._frmVersion, the license is marked unreadable; for example, field "3"
                // with _frmVersion "4" sets err_read_license.
                try
                {
                    licenseVersion = ArData[7].Trim();
                    if (licenseVersion == string.Empty)
                    {
                        err_read_license = true;
                    }
                    else
                    {
                        int current_ver = int.Parse(licenseVersion);
                        int file_ver = int.Parse(AppFiles._frmVersion);
                        if (file_ver > current_ver)
                        {
                            err_read_license = true;
                        }
                    }
                }
                catch
                {
                    err_read_license = true;
                }

                #region usage of Levenshtein
#pragma warning disable 168
                VideoLogoRemover.Levenshtein lD = new VideoLogoRemover.Levenshtein();
                // Lev compares productCode with decoded entry 628.
                int Lev = 100 - (lD.iLD(productCode,
                    Localizer.Decode(
                                                StringTable.Get(628))));
#pragma warning restore 168
                #endregion

                // With a valid version, a matching product code shows the expired message and
                // anything else shows the days-remaining message.
                if (!err_read_license)
                {
                    if ((Lev - 1 >= boundArray.GetUpperBound(0) &&
                    Lev - 1 <= boundArray.GetUpperBound(0)))
                    {
                        VideoLogoRemover.frmPurchase _frmp =
                                                new VideoLogoRemover.frmPurchase(
                                                    VideoLogoRemover.DisplayMessageType1.License_Expired
                                                    , purchaseId
                                                    ,
                                                    maxExpDays);
                        _frmp.ShowDialog();
                    }
                    else
                    {
                        VideoLogoRemover.frmPurchase _frmp =
                                                new VideoLogoRemover.frmPurchase(
                                                    VideoLogoRemover.DisplayMessageType1.License_N_Days_Remaining
                                                    ,
                                                    purchaseId,
                                                    maxExpDays);
                        _frmp.ShowDialog();
                        // If btnExitVisible is false after the dialog, the app continues into the
                        // main form; if true, the process ends.
                        if (!_frmp
                            .btnExitVisible)
                        {

                            if (frmMain.Instance == null)
                            {
                                System.Windows.Forms.Application.Run(new frmMain());
                            }
                            else
                            {
                                if (!frmMain.Instance.IsDisposed)
                                {
                                    System.Windows.Forms.Application.Run(frmMain.Instance)
                                    ;
                                }
                            }
                        }
                        else
                        {
                            Environment.Exit(0);
                        }
                    }
                }
                else
                {
                    // For an unreadable or outdated license, the id and the days are both replaced
                    // with the current local time formatted with entries 669 and 674. The
                    // days-remaining dialog is then shown, with the same continue-or-exit
                    // handling.
                    DateTime now = DateTime.Now;
                    purchaseId =
                                now.Year.ToString(
                                                StringTable.Get(669))
                                        + now.Month.ToString(
                                                StringTable.Get(674))
                                        + now.Day.ToString(
                                                StringTable.Get(674))
                                        + now.Hour.ToString(
                                                StringTable.Get(674))
                                        + now.Minute.ToString(
                                                StringTable.Get(674))
                                        + now.Second.ToString(
                                                StringTable.Get(674));
                    maxExpDays = purchaseId;// set max exp days and purchase id to time, to make it impossible for the user to create a license


                    VideoLogoRemover.frmPurchase _frmp =
                                        new VideoLogoRemover.frmPurchase(
                                            VideoLogoRemover.DisplayMessageType1.License_N_Days_Remaining
                                            ,
                                            purchaseId,
                                            maxExpDays);
                    _frmp.ShowDialog();
                    if (!_frmp
                        .btnExitVisible)
                    {

                        if (frmMain.Instance == null)
                        {
                            System.Windows.Forms.Application.Run(new frmMain());
                        }
                        else
                        {
                            if (!frmMain.Instance.IsDisposed)
                            {
                                System.Windows.Forms.Application.Run(frmMain.Instance)
                                ;
                            }
                        }
                    }
                    else
                    {
                        Environment.Exit(0);
                    }
                }
            }
            catch
            {                
                throw new Exception(Localizer.Decode(
                                                    StringTable.Get(575))
                    + StringTable.Get(679));
            }
        }
        /// <summary>
        /// Writes a new license file. The text is decoded separator S (entry 254) around raw
        /// entries a, b, c, d (704, 725, 750, 769); it is encrypted with the 157/186 key and IV,
        /// Base64-encoded, and written over the license path. Splitting S+a+S+b+S+c+S+d+S gives six
        /// fields "", a, b, c, d, "", so field 7 is missing: CheckLicense leaves RemainingDays
        /// unchanged, and ShowPurchaseDialog treats the license as unreadable.
        /// </summary>
        public static void SaveLicenseFile()
        {
            string ReadLicense = Localizer.Decode(StringTable.Get(254)) + StringTable.Get(704)
                + Localizer.Decode(StringTable.Get(254)) + StringTable.Get(725)
                + Localizer.Decode(StringTable.Get(254)) + StringTable.Get(750)
                + Localizer.Decode(StringTable.Get(254)) + StringTable.Get(769)
                + Localizer.Decode(StringTable.Get(254));
            try
            {
                Byte[] key = new ASCIIEncoding().GetBytes(
                                                Localizer.Decode(
                                                StringTable.Get(157)));
                Byte[] iv = new ASCIIEncoding().GetBytes(
                                                Localizer.Decode(
                                                StringTable.Get(186)));
                Byte[] toEncrypt1 = new ASCIIEncoding().GetBytes(ReadLicense);
                Byte[] encrypted = new byte[] { };

                TripleDES tdes = TripleDES.Create();
                tdes.IV = iv;
                tdes.Key = key;
                tdes.Mode = CipherMode.CBC;
                tdes.Padding = PaddingMode.Zeros;

                ICryptoTransform ct = tdes.CreateEncryptor();
                encrypted = ct.TransformFinalBlock(toEncrypt1, 0, toEncrypt1.Length);
                ReadLicense = Convert.ToBase64String(encrypted);
            }
            catch (Exception)
            {
                throw new Exception(
                    Localizer.Decode(
                    StringTable.Get(798))
                    + StringTable.Get(813));
            }
            string strw = ReadLicense;
            // StreamWriter creates or overwrites the file, and encryption failures throw before it
            // is opened; the finally block closes the file even if Write throws.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                + Localizer.Decode(
                                                StringTable.Get(1)));
            try
            {
                sw.Write(strw);
            }
            finally
            {
                if (sw != null)
                {
                    sw.Dispose();
                }
            }
        }

        /// <summary>
        /// Reads fixed positions: characters 0–3 are the year, 4–5 month, 6–7 day, 8–9 hour, 10–11
        /// minute and 12–13 second, and any text after these is ignored. Fewer than 14 characters
        /// throws ArgumentOutOfRangeException from Substring, and non-digits throw FormatException.
        /// An impossible component such as month 13 throws ArgumentOutOfRangeException from the
        /// DateTime constructor.
        /// </summary>
        static public DateTime ParseTimestamp(string s)
        {
            return new DateTime(
                int.Parse(s.Substring(0, 4)),
                int.Parse(s.Substring(4, 2)),
                int.Parse(s.Substring(6, 2)),
                int.Parse(s.Substring(8, 2)),
                int.Parse(s.Substring(10, 2)),
                int.Parse(s.Substring(12, 2))
                );
        }
    }
}
