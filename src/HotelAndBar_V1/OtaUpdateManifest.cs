/*
 * Plain data shapes for the update flow. OtaLatestManifest is deserialized from the feed JSON and
 * signed field by field. OtaPayloadFile describes one packaged file with its SHA-256 and size.
 * OtaUpdateCheckResult carries CheckForUpdate's verdict to the form.
 */
using System;
using System.Collections.Generic;

namespace HotelAndBar_V1
{
    public sealed class OtaLatestManifest
    {
        public string Product { get; set; }
        public string Version { get; set; }
        public string MinimumSupportedVersion { get; set; }
        public string ReleaseNotes { get; set; }
        public string UpdateDateUtc { get; set; }
        public string PackageUrl { get; set; }
        public string PackageSha256 { get; set; }
        public long PackageSizeBytes { get; set; }
        public List<OtaPayloadFile> Files { get; set; }
        public List<string> Delete { get; set; }
        /// <summary>
        /// Base64 RSA signature over every other field of the manifest.
        /// </summary>
        public string Signature { get; set; }
    }

    public sealed class OtaPayloadFile
    {
        public string Path { get; set; }
        public string Sha256 { get; set; }
        public long SizeBytes { get; set; }
        /// <summary>
        /// An empty Action is signed as "replace".
        /// </summary>
        public string Action { get; set; }
    }

    public sealed class OtaUpdateCheckResult
    {
        public bool UpdateAvailable { get; set; }
        public Version CurrentVersion { get; set; }
        public Version LatestVersion { get; set; }
        public OtaLatestManifest Manifest { get; set; }
        public string Message { get; set; }
    }
}
