/*
 * Runs the program's entry point on scripted console input, checking that lines before the blank
 * one are encrypted, echoed and saved, and later lines are not.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Common;
using Xunit;

public class ProgramTest
{
    [Fact]
    public void EncryptsAndSavesUntilEmptyLine()
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader("alice\nsecret\n\nlater\n"));
        Console.SetOut(output);
        typeof(Encryption).Assembly.EntryPoint.Invoke(null, [null]);
        // Of the last three output pieces, only the first two are decrypted below.
        var encrypted = output.ToString().Split(Environment.NewLine)[^3..];
        var saved = File.ReadAllText("EncryptedCredentials.txt");
        var typed = "alice secret".Split();
        using var aes = Aes.Create();
        aes.Key = Encryption.Key;
        for (int i = 0; i < 2; i++)
        {
            var bytes = Convert.FromBase64String(encrypted[i]);
            // The first 16 bytes are the IV that SimpleEncrypt prefixes; the rest is ciphertext.
            Assert.Equal(typed[i], Encoding.UTF8.GetString(aes.DecryptCbc(bytes[16..], bytes[..16])));
            Assert.Contains($"Original: {typed[i]}{Environment.NewLine}Encrypted: {encrypted[i]}", saved);
        }
        Assert.DoesNotContain("later", saved);
    }
}
