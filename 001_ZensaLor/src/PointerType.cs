using System;

/// <summary>
/// Type reference of the pointer kind.
/// </summary>
internal sealed class PointerType : WrappedTypeRef {
	public PointerType(TypeRef reference) : base(reference) {
	}

	/// <summary>
	/// Gets the kind of the reference.
	/// </summary>
	public override ReferenceKind Kind {
		get {
			return ReferenceKind.Pointer;
		}
	}

	/// <summary>
	/// Gets the name of the referenced type.
	/// </summary>
	public override string Name {
		get {
			return base.Name + "*";
		}
	}

	/// <summary>
	/// Gets the fully-qualified name of the type.
	/// </summary>
	public override string FullName {
		get {
			return Name + ", " + Scope.Label;
		}
	}
}
