/// <summary>
/// Represents a reference to a type.
/// </summary>
internal class TypeRef : NamedReference {
	private LabelHolder scope;

	private string fullName;

	public int Depth;

	/// <summary>
	/// Gets the kind of the reference.
	/// </summary>
	public virtual ReferenceKind Kind {
		get {
			return ReferenceKind.Named;
		}
	}

	public bool IsNamed {
		get {
			return this.Kind == ReferenceKind.Named;
		}
	}

	public bool IsDerived {
		get {
			return this.Kind == ReferenceKind.Derived;
		}
	}

	public bool IsOpen {
		get {
			return this.Kind == ReferenceKind.Open;
		}
	}

	/// <summary>
	/// Gets or sets the scope of the reference.
	/// </summary>
	public virtual LabelHolder Scope {
		get {
			return scope;
		}

		set {
			scope = value;
		}
	}

	/// <summary>
	/// Gets the fully-qualified name of the type.
	/// </summary>
	public virtual string FullName {
		get {
			if (fullName == null)
				fullName = base.Name + ", " + this.Scope.Label;

			return fullName;
		}
	}

	public TypeRef(string name) : base(name) {
	}
}
