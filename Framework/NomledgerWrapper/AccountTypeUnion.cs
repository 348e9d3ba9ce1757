/*
 * Holds one category tagged with its account type. Each setter overwrites both fields, so the last
 * call decides whether this is an asset or a liability category.
 */
using BaseWrapper;

namespace NomledgerWrapper
{
    /// <summary>
    /// An account category: an asset or a liability category.
    /// </summary>
    public class AccountTypeUnion : VObject
    {
        public AccountTypeEnum AccountType { get; private set; }

        public string Category { get; private set; } = "";

        public void assetCategory(AssetEnum category)
        {
            AccountType = AccountTypeEnum.ASSET;
            // The category is kept as the enum member's name, which is what NominalAccountFilter
            // compares against.
            Category = category.ToString();
        }

        public void liabilityCategory(LiabilityEnum category)
        {
            AccountType = AccountTypeEnum.LIABILITY;
            Category = category.ToString();
        }
    }
}
