/*
 * Covers string encryption round trips, public keys tied to one secret key, a keyed lock held
 * across threads, key/value text parsed into ObjectMap, and reading a whole stream.
 */
using System;
using System.IO;
using System.Threading;
using Brimelor.Shared.Tools;
using Xunit;

namespace SupplyTrack.Tests.BrimelorShared
{
    public class ToolsTests
    {
        [Fact]
        public void EncryptsAndDecryptsString()
        {
            string code = SharedCryptography.EncryptString("Aduana 240 ñ", "K3y-0001");

            Assert.NotEqual("Aduana 240 ñ", code);
            Assert.Equal("Aduana 240 ñ", SharedCryptography.DecryptString(code, "K3y-0001"));
            // Input that is not Base64 decrypts to an empty string instead of throwing.
            Assert.Equal(string.Empty, SharedCryptography.DecryptString("not base64!", "K3y-0001"));
        }

        [Fact]
        public void PublicKeyIsValidOnlyForItsKey()
        {
            string publicKey = SharedCryptography.GeneratePublicKey("K3y-0001");

            Assert.True(SharedCryptography.IsPublicKeyValid(publicKey, "K3y-0001"));
            Assert.False(SharedCryptography.IsPublicKeyValid(publicKey, "Other-01"));
        }

        [Fact]
        public void LockManagerHoldsOthersUntilReleased()
        {
            LockManager manager = new LockManager();
            int entered = 0;
            Thread other;
            using (manager.Lock("PED-1"))
            {
                Assert.True(manager.IsLocked("PED-1"));
                // The second thread asks for the same key and must block while the outer lock is
                // held.
                other = new Thread(() => { using (manager.Lock("PED-1")) entered++; });
                other.Start();
                // A 200 ms join that times out shows the thread is waiting; meanwhile a different
                // key can still be locked.
                Assert.False(other.Join(200));
                Assert.Equal(0, entered);
                using (manager.Lock("PED-2")) Assert.True(manager.IsLocked("PED-2"));
            }
            // Leaving the outer using releases PED-1, so the waiting thread enters and finishes.
            Assert.True(other.Join(5000));
            Assert.Equal(1, entered);
            Assert.False(manager.IsLocked("PED-1"));
        }

        [Fact]
        public void ObjectMapParsesKeyValueText()
        {
            // Entries are split on ';' and then on the first '=' only, with spaces trimmed. Empty
            // entries are skipped, and 'c' has no '=' so it gets a null value.
            ObjectMap<string, string> map = ObjectMap<string, string>.Parse("a = 1; b=2=3 ;c;;", ";", "=");

            Assert.Equal(new[] { "a", "b", "c" }, map.GetKeys());
            Assert.Equal("2=3", map.GetValue("b"));
            Assert.True(map.ContainsKey("c"));
            Assert.Null(map.GetValue("c"));
            // SetValue on an existing key replaces the value and returns false.
            Assert.False(map.SetValue("a", "9"));
            // The separator follows every entry, including the last, and a null value prints as
            // empty.
            Assert.Equal("a:9|b:2=3|c:|", map.ToString("|", ":"));
        }

        [Fact]
        public void StreamToolCopiesWholeStream()
        {
            byte[] data = new byte[25000];
            // Seed 1 gives the same data on every run.
            new Random(1).NextBytes(data);

            Assert.Equal(data, StreamTool.ReadFully(new MemoryStream(data)));
        }
    }
}
