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
   public  partial class CreateInstallationFileDto
   {
      /// <summary>
      /// Product Id
      /// A Product of 0 is the default and is not sent at all.
      /// </summary>
      [DataMember(Name="product",IsRequired=false,EmitDefaultValue= false)]
      public ulong Product { get; set; }

      
		/// <summary>
		/// File version number
		/// </summary>
		[DataMember(Name="version", IsRequired = false, EmitDefaultValue = false)]
		public string Version { get; set; }

      
		/// <summary>
		/// Required version
		/// </summary>
		[DataMember(Name="requires_version", IsRequired = false, EmitDefaultValue = false)]
		public string RequiresVersion { get; set; }

      
		/// <summary>
		/// Full link to the file
		/// </summary>
		[DataMember(Name="full_link", IsRequired = false, EmitDefaultValue = false)]
		public string FullLink { get; set; }

      
		/// <summary>
		/// File release date
		/// </summary>
		[DataMember(Name="release_date", IsRequired = false, EmitDefaultValue = false)]
		public string ReleaseDate { get; set; }

      
		/// <summary>
		/// MD5 hash of the file
		/// </summary>
		[DataMember(Name="hash_md5", IsRequired = false, EmitDefaultValue = false)]
		public string HashMd5 { get; set; }

      
		/// <summary>
		/// Indicates which category of users should receive update notifications
		/// </summary>
		[DataMember(Name="channel", IsRequired = false, EmitDefaultValue = false)]
		public string Channel { get; set; }

      
		/// <summary>
		/// Environment of the file
		/// </summary>
		[DataMember(Name="environment", IsRequired = false, EmitDefaultValue = false)]
		public string Environment { get; set; }

      
		/// <summary>
		/// End-user license agreement link
		/// </summary>
		[DataMember(Name="eula_link", IsRequired = false, EmitDefaultValue = false)]
		public string EulaLink { get; set; }

      
		/// <summary>
		/// Release notes link
		/// </summary>
		[DataMember(Name="release_notes_link", IsRequired = false, EmitDefaultValue = false)]
		public string ReleaseNotesLink { get; set; }

      
		/// <summary>
		/// File size
		/// </summary>
		[DataMember(Name="size", IsRequired = false, EmitDefaultValue = false)]
		public string Size { get; set; }

      
		/// <summary>
		/// Set installation file as enabled/disabled
		/// EmitDefaultValue is true here, so Enabled is always sent, and an unset value goes out as
		/// false.
		/// </summary>
		[DataMember(Name="enabled", IsRequired = false, EmitDefaultValue = true)]
		public bool Enabled { get; set; }
   }

}
