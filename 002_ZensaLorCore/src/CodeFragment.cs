using System;
using System.Reflection;

namespace ZensaLor.Core
{
    /// <summary>
    /// Class representing a code fragment (function) of a dynamic class.
    /// </summary>
    /// <seealso cref="ZensaLor.Core.DynamicFunctionAttribute" />
    public class CodeFragment
    {
        public CodeFragment(MethodInfo method, DynamicFunctionAttribute functionAttribute, DynamicClass dynamicClass)
        {
            _dynamicClass = dynamicClass;
            MethodInfo = method;

            if (functionAttribute != null)
            {
                Order = functionAttribute.Order;
                IsOptional = functionAttribute.IsOptional;
                Description = functionAttribute.Description ?? string.Empty;
                _defaultCodeBody = functionAttribute.DefaultMethodBody ?? string.Empty;
            }
            else
            {
                _defaultCodeBody = Description = string.Empty;
            }
        }

        private string _defaultCodeBody;
        private string _defaultSourceCode;
        private string _signature;
        private int _order;
        private bool _isOptional;
        private string _description;
        private readonly DynamicClass _dynamicClass;
        private MethodInfo _methodInfo;
        
        /// <summary>
        /// Gets or sets the order of this code fragment.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        public int Order
        {
            get { return _order; }
            set { _order = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="CodeFragment"/> is optional.
        /// </summary>
        /// <value>
        ///   <c>true</c> if optional; otherwise, <c>false</c>.
        /// </value>
        public bool IsOptional
        {
            get { return _isOptional; }
            set { _isOptional = value; }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Gets or sets the default code body.
        /// </summary>
        /// <value>
        /// The default code body.
        /// </value>
        public string DefaultCodeBody
        {
            get { return _defaultCodeBody; }
            set
            {
                _defaultCodeBody = value;
                _defaultSourceCode = null;
            }
        }

        /// <summary>
        /// Gets the dynamic class.
        /// </summary>
        /// <value>
        /// The dynamic class.
        /// </value>
        public DynamicClass DynamicClass
        {
            get { return _dynamicClass; }
        }

        /// <summary>
        /// Gets the method information.
        /// </summary>
        /// <value>
        /// The method information.
        /// </value>
        public MethodInfo MethodInfo
        {
            get { return _methodInfo; }
            internal set { _methodInfo = value; }
        }

        /// <summary>
        /// Gets the method ending.
        /// </summary>
        /// <value>
        /// The method ending.
        /// </value>
        public string MethodEnding
        {
            get { return DynamicClass.LanguageConstants.FunctionEnd; }
        }

        /// <summary>
        /// Gets the signature of this function
        /// </summary>
        /// <value>
        /// The signature.
        /// </value>
        public string Signature
        {
            get
            {
                if (_signature == null)
                {
                    _signature = DynamicClass.GenerateMethodSignature(this, false);
                    _signature = _signature.Substring(0, _signature.IndexOf(DynamicClass.LanguageConstants.FunctionStart, StringComparison.Ordinal)).Trim();
                }
                return _signature;
            }
        }

        /// <summary>
        /// Gets the default dynamically generated source code.
        /// Very useful for debugging purposes, this source code is constructed from the code
        /// existing in the method body and the appropriate method signature.
        /// </summary>
        /// <value>
        /// The default source code.
        /// </value>
        public string DefaultSourceCode
        {
            get
            {
                if (_defaultSourceCode == null)
                {
                    _defaultSourceCode = DynamicClass.GenerateMethodSignature(this, true);
                }
                return _defaultSourceCode;
            }
        }
    }

}
