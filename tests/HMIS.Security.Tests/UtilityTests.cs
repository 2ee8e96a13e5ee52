/*
 * Unit tests of static helpers that need no fixture. They cover salted password hashing and
 * comparison, salt size, a PIN code round trip through AES encryption with its separate key, and
 * enum descriptions in Arabic and English with a fallback to the member name.
 */
using Security.Model.Enums;
using Security.Utilities.Support;
using Xunit;
using static Security.Model.Enums.SecurityEnums;

namespace HMIS.Security.Tests;

public class UtilityTests
{
    [Fact]
    public void CompareHash_AcceptsOnlyThePasswordStoredWithGetHash()
    {
        // GenerateSalt returns Base64 text, and the same string is handed to both GetHash and
        // CompareHash. The stored value is the Base64 form of GetHash's bytes.
        var salt = GenerateHashPassword.GenerateSalt(16);
        var stored = Convert.ToBase64String(GenerateHashPassword.GetHash("s3cret!", salt));

        Assert.True(GenerateHashPassword.CompareHash("s3cret!", stored, salt));
        Assert.False(GenerateHashPassword.CompareHash("s3cret?", stored, salt));
    }

    [Fact]
    public void SaltsAndSaltedHashes_DependOnTheSalt()
    {
        // A fixed salt shows the hash is deterministic, and changing its last byte from 3 to 4
        // changes the result.
        byte[] salt = { 1, 2, 3 };

        Assert.Equal(GenerateHashPassword.GenerateSaltedHash("pw", salt), GenerateHashPassword.GenerateSaltedHash("pw", salt));
        Assert.NotEqual(GenerateHashPassword.GenerateSaltedHash("pw", salt), GenerateHashPassword.GenerateSaltedHash("pw", new byte[] { 1, 2, 4 }));
        // The argument is a byte count before encoding: 24 bytes decode back from the string.
        Assert.Equal(24, Convert.FromBase64String(GenerateHashPassword.GenerateSalt(24)).Length);
    }

    [Fact]
    public void PinCodes_DecryptToTheCode_AndMissingPartsGiveEmpty()
    {
        // Encryption returns the ciphertext and its key together, and both are needed to decrypt.
        // Either one null gives "" instead of an exception.
        var (data, key) = GenerateAESCode.GeneratEncryptedCode("4821");

        Assert.Equal("4821", GenerateAESCode.GetDecryptCode(data, key));
        Assert.Equal("", GenerateAESCode.GetDecryptCode(null, key));
        Assert.Equal("", GenerateAESCode.GetDecryptCode(data, null));
    }

    [Fact]
    public void EnumDescriptions_GiveArabicAndEnglishText_OrTheMemberName()
    {
        Assert.Equal("موظف غير صحيح", SecurityEnums.GetEnumArabicDescription(ResultPinCode.InvalidEmployee));
        Assert.Equal("Invalid Employee", SecurityEnums.GetEnumEnglishDescription(ResultPinCode.InvalidEmployee));
        // RoleStatusLookup.Active has no description in either language here, so both lookups fall
        // back to the member name.
        Assert.Equal("Active", SecurityEnums.GetEnumArabicDescription(RoleStatusLookup.Active));
        Assert.Equal("Active", SecurityEnums.GetEnumEnglishDescription(RoleStatusLookup.Active));
    }
}
