/*
 * Checks helper rules without starting the program: encryption with a pass phrase, and the digit,
 * currency and payment-type texts.
 */
using System;
using AlraTro.Services;
using Xunit;

namespace AlraTro.Tests
{
    public class RulesTests
    {
        [Fact]
        public void StoredSecrets_AreSaltedEachTime_AndOpenOnlyWithTheirPassPhrase()
        {
            string first = EncryptionService.Encrypt("token-1", "key");
            // Encrypting the same text twice must give different results, so each call adds fresh
            // randomness.
            Assert.NotEqual(first, EncryptionService.Encrypt("token-1", "key"));
            Assert.Equal("token-1", EncryptionService.Decrypt(first, "key"));
            Assert.ThrowsAny<Exception>(() => EncryptionService.Decrypt(first, "other"));
            // Text that is not a valid ciphertext must also throw rather than return a value.
            Assert.ThrowsAny<Exception>(() => EncryptionService.Decrypt("123", "key"));
        }

        [Fact]
        public void PrintedTexts_ConvertDigitsBothWays_GroupWholeNumbers_AndNamePaymentTypes()
        {
            Assert.Equal("۱۴۰۵/۰۹/۲۲ 12:40", GeneralService.ToPersianNumber("1405/09/22") + " " + GeneralService.ToEnglishNumber("۱۲:۴۰"));
            Assert.Equal("1,850,000", GeneralService.CurrencyFormat("1850000"));
            // Only whole numbers are grouped by thousands; a value with a fraction and an empty
            // string pass through unchanged.
            Assert.Equal("12.5", GeneralService.CurrencyFormat("12.5"));
            Assert.Equal("", GeneralService.CurrencyFormat(""));
            Assert.Equal("پرداخت آنلاین", GeneralService.GetPaymentType(1));
            Assert.Equal("پرداخت در محل", GeneralService.GetPaymentType(0));
        }
    }
}
