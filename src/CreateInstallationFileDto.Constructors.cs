/*
 * New installation-file DTOs start enabled, so a caller must set Enabled to false explicitly to
 * create a disabled one.
 */
using System.Runtime.Serialization;

namespace SoldeRo
{
    public partial class CreateInstallationFileDto
    {
        public CreateInstallationFileDto()
        {
            Enabled = true;
        }
    }
}
