// Stand-in for the directory server behind System.DirectoryServices.AccountManagement, which Mono
// lacks: UserPrincipal.Current reads the current user's entry in this machine's account database
// (/etc/passwd). Only the members that Form1 reads are here.
using System;
using System.IO;
using System.Linq;

namespace System.DirectoryServices.AccountManagement
{
    public class UserPrincipal
    {
        public string GivenName { get; private set; }
        public string Surname { get; private set; }
        public string VoiceTelephoneNumber { get; private set; }
        public string EmailAddress { get; private set; }

        /// <summary>
        /// Built from the comment field of the user's passwd entry: full name, room, work phone,
        /// home phone, other. An empty field is null; a user with no entry throws, as off a domain.
        /// </summary>
        public static UserPrincipal Current
        {
            get
            {
                string entry = File.ReadAllLines("/etc/passwd")
                    .FirstOrDefault(line => line.StartsWith(Environment.UserName + ":"));
                if (entry == null)
                    throw new InvalidOperationException("No account entry for " + Environment.UserName);

                string[] comment = (entry.Split(':')[4] + ",,,,").Split(',')
                    .Select(field => field.Trim().Length > 0 ? field.Trim() : null).ToArray();
                string fullName = comment[0] ?? "";
                int space = fullName.IndexOf(' ');

                UserPrincipal up = new UserPrincipal();
                up.GivenName = space < 0 ? comment[0] : fullName.Substring(0, space);
                up.Surname = space < 0 ? null : fullName.Substring(space + 1).Trim();
                up.VoiceTelephoneNumber = comment[2];
                up.EmailAddress = comment[4];
                return up;
            }
        }
    }
}
