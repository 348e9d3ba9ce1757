/*
 * Holds the fields of one version of a DEUV recipient as Get and Set pairs over a record. Name,
 * company number and the health fund's object id are strings, address and communication are nested
 * records, and the file numbers are integers. Each pair reads and writes the key that matches its
 * name, so the key and the name must change together.
 */
using BaseWrapper;

namespace PersonnelWrapper
{
    /// <summary>
    /// The data of one version of a DEUV recipient.
    /// </summary>
    public class DEUVRecipientTP : VRecord
    {
        public string GetName() => GetString("Name");

        public void SetName(string value) => SetString("Name", value);

        public string GetStdCompanyNumber() => GetString("StdCompanyNumber");

        public void SetStdCompanyNumber(string value) => SetString("StdCompanyNumber", value);

        /// <summary>
        /// OidHealthFund stores an object id as a plain string; nothing here checks that it names
        /// an existing health fund.
        /// </summary>
        public string GetOidHealthFund() => GetString("OidHealthFund");

        public void SetOidHealthFund(string value) => SetString("OidHealthFund", value);

        /// <summary>
        /// Address and Coms are nested records of their own types, stored under the keys Address
        /// and Coms.
        /// </summary>
        public PostalAddress GetAddress() => GetRecord<PostalAddress>("Address");

        public void SetAddress(PostalAddress value) => SetRecord("Address", value);

        public Communication GetComs() => GetRecord<Communication>("Coms");

        public void SetComs(Communication value) => SetRecord("Coms", value);

        /// <summary>
        /// Each file number below is a separate integer field with its own key. Setting one leaves
        /// the others unchanged, and nothing here counts them up.
        /// </summary>
        public int GetFileNumberOfDEUV() => GetInt("FileNumberOfDEUV");

        public void SetFileNumberOfDEUV(int value) => SetInt("FileNumberOfDEUV", value);

        public int GetFileNumberOfStatementOfContributions() => GetInt("FileNumberOfStatementOfContributions");

        public void SetFileNumberOfStatementOfContributions(int value) => SetInt("FileNumberOfStatementOfContributions", value);

        public int GetFileNumberZahlsAdvice() => GetInt("FileNumberZahlsAdvice");

        public void SetFileNumberZahlsAdvice(int value) => SetInt("FileNumberZahlsAdvice", value);

        public int GetFileNumberKVdRStatementOfContributions() => GetInt("FileNumberKVdRStatementOfContributions");

        public void SetFileNumberKVdRStatementOfContributions(int value) => SetInt("FileNumberKVdRStatementOfContributions", value);

        public int GetFileNumberAAG() => GetInt("FileNumberAAG");

        public void SetFileNumberAAG(int value) => SetInt("FileNumberAAG", value);

        public int GetFileNumberEEL() => GetInt("FileNumberEEL");

        public void SetFileNumberEEL(int value) => SetInt("FileNumberEEL", value);

        /// <summary>
        /// Each key here is exactly the method name without Get or Set, for example
        /// FileNumberRVBEA.
        /// </summary>
        public int GetFileNumberRVBEA() => GetInt("FileNumberRVBEA");

        public void SetFileNumberRVBEA(int value) => SetInt("FileNumberRVBEA", value);

        public int GetFileNumberAEINS() => GetInt("FileNumberAEINS");

        public void SetFileNumberAEINS(int value) => SetInt("FileNumberAEINS", value);

        public int GetFileNumberEAU() => GetInt("FileNumberEAU");

        public void SetFileNumberEAU(int value) => SetInt("FileNumberEAU", value);

        public int GetFileNumberALG() => GetInt("FileNumberALG");

        public void SetFileNumberALG(int value) => SetInt("FileNumberALG", value);

        public int GetFileNumberEUBP() => GetInt("FileNumberEUBP");

        public void SetFileNumberEUBP(int value) => SetInt("FileNumberEUBP", value);
    }
}
