using System;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Reflection.Emit;


/// <summary>
/// Creates and caches types in its own dynamic assembly: delegate types keyed by their
/// return and parameter types, and invoker objects that bind a dynamic method to a target.
/// </summary>
internal sealed class DynamicTypeFactory
{
	ModuleBuilder dynamicModuleBuilder;
	System.Collections.Hashtable cachedDelegateTypes;

	public System.Reflection.Module DynamicModule;

	/// <summary>
	/// Creates a dynamic assembly and a dynamic module, both named after a new GUID.
	/// </summary>
	public DynamicTypeFactory()
	{
		this.cachedDelegateTypes = new System.Collections.Hashtable();
		AssemblyName asmName = new AssemblyName();

		// The name is the GUID, which by definition will never conflict with any other code.
		Guid guid=Guid.NewGuid();
		string moduleName = guid.ToString();
		asmName.Name =moduleName;

		Version v = new Version(1, 0, 0, 0);
		asmName.Version = v;

		// Create a run-only dynamic assembly in the current AppDomain
		AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(asmName, AssemblyBuilderAccess.Run);

		this.dynamicModuleBuilder = ab.DefineDynamicModule(moduleName, false);				// Furthermore, create a module
		Module[] modules=this.dynamicModuleBuilder.Assembly.GetModules();					// within that assembly.
		DynamicModule = modules[0];
	}

	/// <summary>
	/// Gets a delegate type with the given return and parameter types. Types already built
	/// in the current run of the application are taken from the cache, which is keyed by
	/// the return type and the parameter types; otherwise the type is created and cached.
	/// </summary>
	/// <param name="typeName">The name given to a newly created delegate type</param>
	/// <param name="returnType">The delegate's return type</param>
	/// <param name="Params">The delegate's parameter types</param>
	/// <returns>The delegate type</returns>
	internal System.Type GetOrCreateDelegateType(string typeName, System.Type returnType, System.Type[] Params)
	{
		string HashKey=GenerateHashKey(returnType,Params);

		// Is there such a type cached?
		object cache=cachedDelegateTypes[HashKey];

		// If we already have a generated type for this combination of input and return types, then use it
		if (cache!=null)
		{
			return(System.Type)cache;
		}

		// Otherwise, let's build it
		Type t=CreateDelegateType(typeName,returnType,Params);

		// Cache it.
		cachedDelegateTypes[HashKey]=t;
		
		return t;
	}

	/// <summary>
	/// Builds a type that holds <paramref name="method"/> and <paramref name="delegateType"/>. Its single
	/// method, named after the dynamic method, takes a target object and returns the delegate created
	/// from the dynamic method for that target. Returns an instance of the built type.
	/// </summary>
	/// <param name="method">The dynamic method to bind.</param>
	/// <param name="delegateType">The type of the delegates to create.</param>
	/// <returns>An instance of the built type.</returns>
	internal object CreateInvoker(DynamicMethod method, System.Type delegateType)
	{
		Guid guid = Guid.NewGuid();
		string typeName = guid.ToString();
		TypeBuilder t = this.dynamicModuleBuilder.DefineType(typeName, TypeAttributes.Public
			| TypeAttributes.Sealed
			| TypeAttributes.AutoClass,
			typeof(object));

		FieldBuilder methodField = t.DefineField(typeName.Substring(0, 4), typeof(DynamicMethod), FieldAttributes.Private);
		FieldBuilder typeField = t.DefineField(typeName.Substring(4, 4), typeof(System.Type), FieldAttributes.Private);

		// Constructor storing the dynamic method and the delegate type
		ConstructorBuilder constructor = t.DefineConstructor(MethodAttributes.FamANDAssem | MethodAttributes.Family
			| MethodAttributes.HideBySig,
			CallingConventions.Standard,
			new Type[]{typeof(DynamicMethod),typeof(System.Type)});
		ConstructorInfo baseConstructor = typeof(object).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null);
		ILGenerator il = constructor.GetILGenerator();
		il.Emit(OpCodes.Ldarg_0);
		il.Emit(OpCodes.Call, baseConstructor);
		il.Emit(OpCodes.Ldarg_0);
		il.Emit(OpCodes.Ldarg_1);
		il.Emit(OpCodes.Stfld, methodField);
		il.Emit(OpCodes.Ldarg_0);
		il.Emit(OpCodes.Ldarg_2);
		il.Emit(OpCodes.Stfld, typeField);
		il.Emit(OpCodes.Ret);

		// Method creating a delegate for the given target
		il = t.DefineMethod(method.Name, MethodAttributes.FamANDAssem | MethodAttributes.Family
			| MethodAttributes.HideBySig,
			typeof(Delegate),
			new Type[]{typeof(object)}).GetILGenerator();
		MethodInfo createDelegate = typeof(DynamicMethod).GetMethod(StringTable.Lookup("", 60261), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[]{typeof(System.Type),typeof(object)}, null);
		il.Emit(OpCodes.Ldarg_0);
		il.Emit(OpCodes.Ldfld, methodField);
		il.Emit(OpCodes.Ldarg_0);
		il.Emit(OpCodes.Ldfld, typeField);
		il.Emit(OpCodes.Ldarg_1);
		il.Emit(OpCodes.Callvirt, createDelegate);
		il.Emit(OpCodes.Ret);

		return Activator.CreateInstance(t.CreateType(), new object[]{method, delegateType});
	}

	/// <summary>
	/// Creates a sealed delegate type derived from MulticastDelegate with a runtime-implemented
	/// constructor and Invoke method.
	///</summary>
	/// <param name="typeName">The name of the delegate type.</param>
	/// <param name="returnType">The delegate's return type.</param>
	/// <param name="Params">The delegate's parameter types.</param>
	/// <returns>The created delegate type.</returns>
	private Type CreateDelegateType(string typeName, System.Type returnType,  System.Type[] Params)
	{
		// Create the delegate type
		TypeBuilder t=this.dynamicModuleBuilder.DefineType(typeName,TypeAttributes.Public	// Public delegate class
			|TypeAttributes.Sealed															// Sealed
			|TypeAttributes.AutoClass,
			typeof(System.MulticastDelegate));												// Based on a multicast delegate

		// Set up to invoke the delegate
		t.DefineMethod("Invoke",MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Virtual // Invoke is a member method
			 | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask,						    // Defined in a new vtable slot
			returnType,																		    // Can return an arbitrary type
			Params).SetImplementationFlags(MethodImplAttributes.CodeTypeMask);				    // Implemented by the runtime

		// Set up a constructor
		t.DefineConstructor(MethodAttributes.FamANDAssem | MethodAttributes.Family				// Constructor is a member method
			|MethodAttributes.HideBySig | MethodAttributes.RTSpecialName,							// Hidden, with a runtime special name
			CallingConventions.Standard,															// Standard calling convention
			new Type[]{typeof(object),typeof(System.IntPtr)}).SetImplementationFlags(MethodImplAttributes.CodeTypeMask);			// Implemented by the runtime

		return t.CreateType();
	}	

	/// <summary>
	/// Creates a cache key from the full names of the return type and the parameter types.
	/// </summary>
	/// <param name="returnType">The delegate's return type.</param>
	/// <param name="Params">The delegate's parameter types.</param>
	/// <returns>The cache key.</returns>
	private static string GenerateHashKey(Type returnType, Type[]Params)
	{
		if (Params.Length<=0)
		{
			return returnType.FullName;		// If there's no arguments, return the key unaltered
		}
		
		// Generate the key with input parameters
		StringBuilder sb = new StringBuilder();
		sb.Append(returnType.FullName);

		for (int i=0;i<Params.Length;i++)
		{
			sb.Append(Params[i].FullName);
		}

		return sb.ToString();
	}
}
