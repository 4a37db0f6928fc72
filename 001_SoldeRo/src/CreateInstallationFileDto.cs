using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.ServiceModel.Security;

namespace SoldeRo
{
   /// <summary>
   /// Request body for creating an installation file. Every member omits its default when
   /// serialized, so unset strings and a zero product are left out of the payload.
   /// </summary>
   [DataContract]
   public  class CreateInstallationFileDto
   {
      /// <summary>
      /// A Product of 0 is the default and is not sent at all.
      /// </summary>
      [DataMember(Name="product",IsRequired=false,EmitDefaultValue= false)]
      public ulong Product { get; set; }

      
		[DataMember(Name="version", IsRequired = false, EmitDefaultValue = false)]
		public string Version { get; set; }

      
		[DataMember(Name="requires_version", IsRequired = false, EmitDefaultValue = false)]
		public string RequiresVersion { get; set; }

      
		[DataMember(Name="full_link", IsRequired = false, EmitDefaultValue = false)]
		public string FullLink { get; set; }

      
		[DataMember(Name="release_date", IsRequired = false, EmitDefaultValue = false)]
		public string ReleaseDate { get; set; }

      
		[DataMember(Name="hash_md5", IsRequired = false, EmitDefaultValue = false)]
		public string HashMd5 { get; set; }

      
		[DataMember(Name="channel", IsRequired = false, EmitDefaultValue = false)]
		public string Channel { get; set; }

      
		[DataMember(Name="environment", IsRequired = false, EmitDefaultValue = false)]
		public string Environment { get; set; }

      
		[DataMember(Name="eula_link", IsRequired = false, EmitDefaultValue = false)]
		public string EulaLink { get; set; }

      
		[DataMember(Name="release_notes_link", IsRequired = false, EmitDefaultValue = false)]
		public string ReleaseNotesLink { get; set; }

      
		[DataMember(Name="size", IsRequired = false, EmitDefaultValue = false)]
		public string Size { get; set; }

      
		/// <summary>
		/// EmitDefaultValue is true here, so Enabled is always sent, and an unset value goes out as
		/// false.
		/// </summary>
		[DataMember(Name="enabled", IsRequired = false, EmitDefaultValue = true)]
		public bool Enabled { get; set; }
   }

}
