using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.CSharp;

namespace ZensaLor.Core
{
    /// <summary>
    /// A class the user writes in C# that derives from <see cref="BaseType" />; compiled with CodeDom.
    /// </summary>
    public class DynamicClass : INotifyBase
    {
        private static readonly LanguageConstants CSharpConstants = new LanguageConstants("namespace", "}", "class", "}", "{", "}", "#region", "#endregion", "using", ";", "//");
        private static readonly Regex ClassStart = new Regex(@"\bclass\s+\w+[^{]*\{");

        private readonly List<AssemblyFile> _references = new List<AssemblyFile>();
        private readonly List<AssemblyFile> _gacReferences = new List<AssemblyFile>();
        private readonly RuntimeCompilerVersion _compilerVersion;
        private string _name;
        private string _description;
        private string _sourceCode = string.Empty;
        private CompilerResults _compilerResults;

        public DynamicClass(Type baseType, Language language, RuntimeCompilerVersion compilerVersion)
        {
            if (language != Language.CSharp)
                throw new NotSupportedException("Custom functions are written in C#.");
            BaseType = baseType;
            Language = language;
            _compilerVersion = compilerVersion;
        }

        public Type BaseType { get; }
        public Language Language { get; }
        public LanguageConstants LanguageConstants => CSharpConstants;
        public Guid Identifier { get; set; }

        /// <summary>
        /// Free for the user interface (the editor keeps its state here)
        /// </summary>
        public object Tag { get; set; }

        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    RaisePropertyChanged("Description");
                }
            }
        }

        public string SourceCode
        {
            get { return _sourceCode; }
            set
            {
                if (_sourceCode != value)
                {
                    _sourceCode = value ?? string.Empty;
                    _compilerResults = null;
                    RaisePropertyChanged("SourceCode");
                }
            }
        }

        /// <summary>
        /// Offset in <see cref="SourceCode" /> just after the brace that opens the class body, or -1
        /// </summary>
        public int OffsetToClassBody
        {
            get
            {
                Match match = ClassStart.Match(_sourceCode);
                return match.Success ? match.Index + match.Length : -1;
            }
        }

        /// <summary>
        /// Number of lines of <see cref="SourceCode" /> before the line that opens the class body
        /// </summary>
        public int LinesToClassBody
        {
            get
            {
                int offset = OffsetToClassBody;
                return offset < 0 ? 0 : _sourceCode.Take(offset).Count(c => c == '\n');
            }
        }

        /// <summary>
        /// References the user chose
        /// </summary>
        public IEnumerable<AssemblyFile> References => _references;

        /// <summary>
        /// References of the framework and of the base type
        /// </summary>
        public IEnumerable<AssemblyFile> GacReferences => _gacReferences;

        /// <summary>
        /// The methods of the base type the class may override, in their order
        /// </summary>
        public IEnumerable<CodeFragment> OverrideMethods
        {
            get
            {
                return BaseType.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                    .Select(method => new { method, attribute = method.GetCustomAttribute<DynamicFunctionAttribute>() })
                    .Where(m => m.attribute != null)
                    .OrderBy(m => m.attribute.Order)
                    .Select(m => new CodeFragment(m.method, m.attribute, this))
                    .ToList();
            }
        }

        /// <summary>
        /// The results of the last compilation (null before the first)
        /// </summary>
        public CompilerResults CompilerResults => _compilerResults;

        public void AddReferences(IEnumerable<AssemblyFile> assemblyFiles)
        {
            Add(_references, assemblyFiles);
        }

        public void AddGacReferences(IEnumerable<AssemblyFile> assemblyFiles)
        {
            Add(_gacReferences, assemblyFiles);
        }

        /// <summary>
        /// Removes the references the user chose
        /// </summary>
        public void ClearReferences()
        {
            _references.Clear();
            _compilerResults = null;
        }

        private void Add(List<AssemblyFile> list, IEnumerable<AssemblyFile> assemblyFiles)
        {
            list.AddRange(assemblyFiles.Where(file => !list.Contains(file)));
            _compilerResults = null;
        }

        /// <summary>
        /// Compiles <see cref="SourceCode" /> unless it compiled unchanged before (or <paramref name="force" />).
        /// Returns whether it compiled without errors; <see cref="CompilerResults" /> holds the errors with their lines.
        /// </summary>
        public bool Compile(bool force, bool includeDebugInformation)
        {
            if (force || _compilerResults == null)
            {
                var parameters = new CompilerParameters { GenerateInMemory = true, IncludeDebugInformation = includeDebugInformation };
                var files = new[] { new AssemblyFile(BaseType) }.Concat(BaseCustomFunction.GlobalReferences).Concat(_gacReferences).Concat(_references);
                parameters.ReferencedAssemblies.AddRange(files.Select(file => file.FilePath).Distinct(StringComparer.OrdinalIgnoreCase).ToArray());
                try
                {
                    using (var provider = CreateProvider())
                        _compilerResults = provider.CompileAssemblyFromSource(parameters, _sourceCode);
                }
                catch (Exception ex)
                {
                    // e.g. no compiler installed: report it as a compile error
                    _compilerResults = new CompilerResults(new TempFileCollection());
                    _compilerResults.Errors.Add(new CompilerError(string.Empty, 0, 0, string.Empty, ex.GetExceptionChain()));
                }
            }
            return !_compilerResults.Errors.HasErrors;
        }

        private CodeDomProvider CreateProvider()
        {
            switch (_compilerVersion)
            {
                case RuntimeCompilerVersion.v20:
                    return new CSharpCodeProvider(new Dictionary<string, string> { { "CompilerVersion", "v2.0" } });
                case RuntimeCompilerVersion.v3_5:
                    return new CSharpCodeProvider(new Dictionary<string, string> { { "CompilerVersion", "v3.5" } });
                case RuntimeCompilerVersion.v4_0:
                case RuntimeCompilerVersion.v4_5:
                    return new CSharpCodeProvider(new Dictionary<string, string> { { "CompilerVersion", "v4.0" } });
                default:
                    return new CSharpCodeProvider();
            }
        }

        /// <summary>
        /// Creates an instance of the compiled class <paramref name="typeName" />, or else of the first compiled class
        /// that derives from <see cref="BaseType" />. Call after a successful <see cref="Compile" />.
        /// </summary>
        public object CreateInstance(string typeName, bool ignoreCase)
        {
            Assembly assembly = _compilerResults.CompiledAssembly;
            Type type = assembly.GetType(typeName, false, ignoreCase)
                        ?? assembly.GetTypes().FirstOrDefault(t => BaseType.IsAssignableFrom(t) && !t.IsAbstract);
            return type == null ? null : Activator.CreateInstance(type);
        }

        /// <summary>
        /// The C# declaration that overrides <paramref name="codeFragment" />'s method; with <paramref name="includeBody" />,
        /// preceded by its description as comments and holding its default body.
        /// </summary>
        public string GenerateMethodSignature(CodeFragment codeFragment, bool includeBody)
        {
            MethodInfo method = codeFragment.MethodInfo;
            var sb = new StringBuilder();
            if (includeBody && codeFragment.Description.Length > 0)
            {
                foreach (string line in codeFragment.Description.Split('\n'))
                    sb.Append(LanguageConstants.CommentStart).Append(' ').AppendLine(line);
            }
            sb.Append("public override ").Append(TypeName(method.ReturnType)).Append(' ').Append(method.Name).Append('(');
            sb.Append(string.Join(", ", method.GetParameters().Select(p => TypeName(p.ParameterType) + " " + p.Name)));
            sb.AppendLine(")");
            sb.AppendLine(LanguageConstants.FunctionStart);
            if (includeBody && codeFragment.DefaultCodeBody.Length > 0)
                sb.AppendLine(codeFragment.DefaultCodeBody);
            sb.Append(LanguageConstants.FunctionEnd);
            return sb.ToString();
        }

        private static string TypeName(Type type)
        {
            return type == typeof(void) ? "void" : type.Name;
        }
    }
}
