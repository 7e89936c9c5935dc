using System;
using System.Reflection;
using System.Globalization;

internal sealed class TypeBinder : Binder {
	private Type returnType;
	private Type[] genericArguments;
	private bool hasGenericArguments;

	public TypeBinder(Type type) {
		returnType = type;
	}

	public TypeBinder(Type type, Type[] typeArguments) {
		returnType = type;
		genericArguments = typeArguments;
		hasGenericArguments = typeArguments != null && typeArguments.Length != 0;
	}

	public override FieldInfo BindToField(BindingFlags bindingAttr, FieldInfo[] match, object value, CultureInfo culture) {
		for (int i = 0; i < match.Length; i++) {
			FieldInfo field = match[i];
			if (field.FieldType.Equals(value.GetType()))
				return field;
		}
		return null;
	}

	public override MethodBase BindToMethod(BindingFlags bindingAttr, MethodBase[] match, ref object[] args, ParameterModifier[] modifiers, CultureInfo culture, string[] names, out object state) {
		state = null;
		for (int i = 0; i < match.Length; i++) {
			MethodBase method = match[i];
			if (hasGenericArguments && (!method.IsGenericMethodDefinition || method.GetGenericArguments().Length != genericArguments.Length))
				continue;
			if (!hasGenericArguments && method.IsGenericMethodDefinition)
				continue;
			if (hasGenericArguments)
				method = ((MethodInfo)method).MakeGenericMethod(genericArguments);
			if (ParametersMatch(method.GetParameters(), args))
				return method;
		}
		return null;
	}

	public override object ChangeType(object value, Type type, CultureInfo culture) {
		try {
			return Convert.ChangeType(value, type);
		} catch (InvalidCastException) {
			return null;
		}
	}

	public override void ReorderArgumentArray(ref object[] args, object state) {
	}

	public override MethodBase SelectMethod(BindingFlags bindingAttr, MethodBase[] match, Type[] types, ParameterModifier[] modifiers) {
		for (int i = 0; i < match.Length; i++) {
			MethodBase method = match[i];
			if (hasGenericArguments) {
				if (!method.IsGenericMethodDefinition || method.GetGenericArguments().Length != genericArguments.Length)
					continue;
			} else if (method.IsGenericMethodDefinition) {
				continue;
			}

			MethodInfo info = method as MethodInfo;
			if (info != null) {
				if (hasGenericArguments)
					method = info = info.MakeGenericMethod(genericArguments);
				if (!info.ReturnType.Equals(returnType))
					continue;
			}

			if (ParametersMatch(method.GetParameters(), types))
				return method;
		}
		return null;
	}

	public override PropertyInfo SelectProperty(BindingFlags bindingAttr, PropertyInfo[] match, Type returnType, Type[] indexes, ParameterModifier[] modifiers) {
		for (int i = 0; i < match.Length; i++) {
			PropertyInfo property = match[i];
			if (property.PropertyType.Equals(returnType) && ParametersMatch(property.GetIndexParameters(), indexes))
				return property;
		}
		return null;
	}

	private bool ParametersMatch(ParameterInfo[] parameters, object[] args) {
		if (parameters.Length != args.Length)
			return false;
		for (int i = 0; i < parameters.Length; i++) {
			if (!parameters[i].ParameterType.Equals(args[i].GetType()))
				return false;
		}
		return true;
	}

	private static bool ParametersMatch(ParameterInfo[] parameters, Type[] types) {
		if (parameters.Length != types.Length)
			return false;
		for (int i = 0; i < parameters.Length; i++) {
			if (!parameters[i].ParameterType.Equals(types[i]))
				return false;
		}
		return true;
	}

	internal static int Passthrough(int value) {
		if (value == 42)
			return 4;
		return -1;
	}
}
