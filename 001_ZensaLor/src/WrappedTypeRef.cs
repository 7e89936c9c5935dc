using System;

/// <summary>
/// Base class for type references that wrap another reference.
/// </summary>
internal abstract class WrappedTypeRef : TypeRef {
	/// <summary>
	/// The wrapped reference.
	/// </summary>
	private TypeRef wrapped;

	/// <summary>
	/// Gets the wrapped reference.
	/// </summary>
	public TypeRef Wrapped {
		get {
			return wrapped;
		}
	}

	/// <summary>
	/// Gets the name of the referenced type.
	/// </summary>
	public override string Name {
		get {
			return wrapped.Name;
		}

		set {
			throw new NotSupportedException();
		}
	}

	/// <summary>
	/// Gets the fully-qualified name of the type.
	/// </summary>
	public override string FullName {
		get {
			return wrapped.FullName;
		}
	}

	/// <summary>
	/// Gets or sets the scope of the wrapped reference.
	/// </summary>
	public override LabelHolder Scope {
		get {
			return wrapped.Scope;
		}

		set {
			wrapped.Scope = value;
		}
	}

	internal WrappedTypeRef(TypeRef reference) : base(String.Empty) {
		wrapped = reference;
	}
}
