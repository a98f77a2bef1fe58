/*
 * Checks NIP, PESEL and IBAN strings by length, digits and checksum, and for PESEL also by the
 * encoded date. Each validator returns true for null or blank input, so an empty optional field
 * passes.
 */
using System;
using System.Text.RegularExpressions;

namespace Common.Validators;

public static class CustomValidators
{
    /// <summary>
    /// Weights for the first nine NIP digits, in order.
    /// </summary>
    static int[] m_nipValidNums = [6, 5, 7, 2, 3, 4, 5, 6, 7];
    public static bool NipValidator(string nip)
    {
        if (string.IsNullOrWhiteSpace(nip))
        {
            return true;
        }
        
        nip = nip.Trim();
        // Hyphens are dropped before the length check, so 123-456-32-18 is read as 1234563218;
        // input made only of hyphens then counts as empty and passes.
        nip = nip.Replace("-", "");
        if (string.IsNullOrWhiteSpace(nip))
        {
            return true;
        }

        if (!Regex.IsMatch(nip, @"^[\d]{10}$"))
        {
            return false;
        }
        
        int nipSum = 0;
        for (int i = 8; i >= 0; i--)
        {
            nipSum = nipSum +
                     (m_nipValidNums[i] *
                      Convert.ToInt32(nip.Substring(i, 1)));
        }

        // A remainder of 10 can never match a digit, so it fails outright. Example 1234563218:
        // 6+10+21+8+15+24+15+12+7=118, and 118 mod 11=8 matches the last digit, so it is valid.
        // 1234567890 sums to 230, leaving remainder 10, so it is invalid.
        var isValid = (((nipSum % 11) != 10) && ((nipSum % 11) == Convert.ToInt32(nip.Substring(9, 1))));
        return isValid;
    }
    public static bool PESELValidator(string szPesel)
    {
        if (string.IsNullOrWhiteSpace(szPesel))
        {
            return true;
        }

        byte[] ucaWagi = new byte[10] { 9, 7, 3, 1, 9, 7, 3, 1, 9, 7 }; //wagi cyfr pesel
        byte[] ucaNumery = new byte[10] { 48, 49, 50, 51, 52, 53, 54, 55, 56, 57 }; //kody liczb[0-9] w ASCII
        bool spr_popr = false; //flaga wskazuje czy algorytm potwierdzil, ze PESEL jest poprawny
        int iSuma = 0;
        int iCyfraKontrolna = 0;

        szPesel = szPesel.Trim();

        // czy pesel ma 11 znakow?
        if (szPesel.Length == 11)
        {
            //ewentulana filtracja znakow biorac pod uwage to ze PESEL sklada sie tylko z liczb
            foreach (char z in szPesel)
            {
                // Chars above 255 would make Convert.ToByte throw, so they are rejected first.
                if (z > byte.MaxValue)
                {
                    return false;
                }
                if (Array.IndexOf(ucaNumery, Convert.ToByte(z)) == -1)
                {
                    return false;
                }
            }

            //pobranie cyfry kontrolnej w formie liczby calkowitej
            iCyfraKontrolna = Convert.ToInt32(szPesel[10].ToString());
            //liczenie sumy kontrolnej
            for (int i = 0; i < 10; i++)
            {
                // Weights 9,7,3,1 repeat, and the sum mod 10 must equal the 11th digit. Example
                // 03221512343: 0+21+6+2+9+35+3+2+27+28=133, and 133 mod 10=3 matches the last
                // digit.
                iSuma += ucaWagi[i] * Convert.ToInt32(szPesel[i].ToString());
            }

            //sprawdzenie czy PESEL jest poprawny
            spr_popr = (iSuma % 10) == iCyfraKontrolna;
            //dalsza walidacja czy data wpisana w PESEL istnieje
            if (spr_popr)
            {
                int iRok = 1900;
                int iMiesiac = 1;
                int iDzien = (Convert.ToInt32(szPesel[4].ToString()) * 10) + Convert.ToInt32(szPesel[5].ToString());
                // The third digit picks the century and is reduced by 0, 2, 4, 6 or 8 to get the
                // month tens: 0-1 gives 1900, 2-3 gives 2000, 4-5 gives 2100, 6-7 gives 2200 and
                // 8-9 gives 1800.
                if (szPesel[2] == '0' || szPesel[2] == '1')
                {
                    iRok = 1900;
                    iMiesiac = (Convert.ToInt32(szPesel[2].ToString()) * 10) + Convert.ToInt32(szPesel[3].ToString());
                }
                else if (szPesel[2] == '2' || szPesel[2] == '3')
                {
                    iRok = 2000;
                    iMiesiac = ((Convert.ToInt32(szPesel[2].ToString()) - 2) * 10) +
                               Convert.ToInt32(szPesel[3].ToString());
                }
                else if (szPesel[2] == '4' || szPesel[2] == '5')
                {
                    iRok = 2100;
                    iMiesiac = ((Convert.ToInt32(szPesel[2].ToString()) - 4) * 10) +
                               Convert.ToInt32(szPesel[3].ToString());
                }
                else if (szPesel[2] == '6' || szPesel[2] == '7')
                {
                    iRok = 2200;
                    iMiesiac = ((Convert.ToInt32(szPesel[2].ToString()) - 6) * 10) +
                               Convert.ToInt32(szPesel[3].ToString());
                }
                else if (szPesel[2] == '8' || szPesel[2] == '9')
                {
                    iRok = 1800;
                    iMiesiac = ((Convert.ToInt32(szPesel[2].ToString()) - 8) * 10) +
                               Convert.ToInt32(szPesel[3].ToString());
                }

                // The year adds the first two digits, so 03221512343 gives 2000+3=2003, month
                // 22-20=2 and day 15.
                iRok = iRok + (Convert.ToInt32(szPesel[0].ToString()) * 10) + Convert.ToInt32(szPesel[1].ToString());

                DateTime dtDate;
                // Parsing the built date rejects impossible dates such as month 13 or day 31 in a
                // 30-day month, turning a checksum pass into false.
                spr_popr = DateTime.TryParse(
                    iRok + "-" + (iMiesiac < 10 ? "0" + iMiesiac : iMiesiac) + "-" + (iDzien < 10 ? "0" + iDzien : iDzien),
                    out dtDate);
            }
        }
        else
        {
            return false;
        }

        return spr_popr;
    }
    
    public static bool IbanValidator(string input)
    {
        if (string.IsNullOrWhiteSpace(input))
        {
            return true;
        }

        // A 26-char number gets PL prepended; spaces are not removed and count toward the length.
        if (input.Length == 26)
        {
            input = "PL" + input;
        }
        if (input.Length != 28)
        {
            return false;
        }

        // Moves the country code and check digits to the end and writes P and L as 25 and 21,
        // giving 30 digits.
        string countryText = input.Substring(0, 4);
        input = input.Remove(0, 4) + countryText;
        input = input.Replace("PL", "2521");

        int a = input.Length;
        int listSum = 0;

        int[] arrConvert = new int[a];
        int[] coefficients = new int[a];

        for (int i = a - 1; i >= 0; i--)
        {
            arrConvert[i] = (int)char.GetNumericValue(input[i]);
            if (i == a - 1)
            {
                coefficients[i] = 1;
                continue;
            }
            // Coefficient i is 10 to the power of its distance from the end, mod 97, giving 1, 10,
            // 3, 30, 9 from the right, so the weighted sum matches the whole number mod 97 without
            // big integers.
            coefficients[i] = (10 * coefficients[i + 1]) % 97;
        }

        for (int i = 0; i < a; i++)
        {
            listSum += coefficients[i] * arrConvert[i];
        }

        // Valid when the rearranged number leaves remainder 1 mod 97.
        return listSum % 97 == 1;
    }
}
