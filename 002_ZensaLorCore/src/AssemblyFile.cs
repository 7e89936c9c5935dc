using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace ZensaLor.Core
{
    /// <summary>
    /// An assembly file a dynamic class references. Two files of the same assembly name are equal.
    /// </summary>
    public class AssemblyFile
    {
        private Assembly _assembly;
        private bool _detailLoaded;
        private string _fileVersion;
        private string _companyName;
        private DateTime? _buildDateTime;

        public AssemblyFile(Type type) : this(type.Assembly.Location)
        {
            _assembly = type.Assembly;
        }

        /// <summary>
        /// Reads the assembly name of the file at <paramref name="filePath" />; throws when it is no assembly.
        /// </summary>
        public AssemblyFile(string filePath)
        {
            FilePath = Path.GetFullPath(filePath);
            var assemblyName = AssemblyName.GetAssemblyName(FilePath);
            Name = assemblyName.Name;
            AssemblyNameString = assemblyName.FullName;
            AssemblyVersion = assemblyName.Version?.ToString();
        }

        public string Name { get; }
        public string FilePath { get; }
        public string AssemblyNameString { get; }
        public string DisplayName => AssemblyNameString;
        public string AssemblyVersion { get; }
        public bool Selected { get; set; }

        /// <summary>
        /// Why the file could not be used, if it could not
        /// </summary>
        public string Error { get; set; }

        public string FileVersion
        {
            get { LoadDetail(); return _fileVersion; }
        }

        public string CompanyName
        {
            get { LoadDetail(); return _companyName; }
        }

        public DateTime? BuildDateTime
        {
            get { LoadDetail(); return _buildDateTime; }
        }

        /// <summary>
        /// The loaded assembly; loads the file on first use
        /// </summary>
        public Assembly Assembly
        {
            get
            {
                if (_assembly == null)
                    Load();
                return _assembly;
            }
        }

        public void Load()
        {
            if (_assembly == null)
                _assembly = Assembly.LoadFrom(FilePath);
        }

        public void LoadDetail()
        {
            if (_detailLoaded)
                return;
            var info = FileVersionInfo.GetVersionInfo(FilePath);
            _fileVersion = info.FileVersion;
            _companyName = info.CompanyName;
            _buildDateTime = File.GetLastWriteTime(FilePath);
            _detailLoaded = true;
        }

        /// <summary>
        /// True when <paramref name="other" /> is the same assembly but another build of it
        /// </summary>
        public bool CollidesWith(AssemblyFile other)
        {
            return Equals(other) && (FileVersion != other.FileVersion || BuildDateTime != other.BuildDateTime);
        }

        public override bool Equals(object obj)
        {
            return obj is AssemblyFile other && string.Equals(AssemblyNameString, other.AssemblyNameString, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(AssemblyNameString);
        }
    }
}
