/*
 * Reads console lines, encrypts each with Encryption.SimpleEncrypt, appends the original and
 * encrypted pair to EncryptedCredentials.txt and echoes the encrypted value.
 */
using System;
using System.IO;
using Common;

namespace CredentialsEncryptor
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("CREDENTIALS ENCRYPTOR.\nThis is a simple console app tool that will encrypt any credentials that you enter.\n\nE.g., To encrypt a username enter the username below and hit enter.\nThe encrypted value will be printed below itand saved to the output file EncryptedCredentials.txt\n\nPress ENTER to exit.\n\nEnter a value to encrypt:");

            // The relative name resolves against the current working directory, and AppendText
            // keeps earlier entries rather than overwriting them.
            var fi = new FileInfo("EncryptedCredentials.txt");
            using (StreamWriter sw = File.AppendText(fi.FullName))
            {

                // Pressing ENTER on an empty line gives an empty string, and end of input gives
                // null; either one ends the loop.
                for (string input = Console.ReadLine(); !string.IsNullOrEmpty(input); input = Console.ReadLine())
                {
                    var encryptInput = Encryption.SimpleEncrypt(input, null);
                    var outputText = $"Original: {input}{Environment.NewLine}Encrypted: {encryptInput}{Environment.NewLine}{Environment.NewLine}{Environment.NewLine}";

                    sw.WriteLine(outputText);


                    Console.WriteLine(encryptInput);
                }

                sw.Close();

                
            }
        }
    }
}
