/*
 * Copies public members between objects of possibly different types by matching name and exact
 * type, limited to value types and strings, so reference-typed members are never copied.
 * CopyProperties reflects the matches on every call, while CopyMatchingCachedProperties reads a
 * match list stored earlier by AddPropertyMap under the key that GetClassName builds from the two
 * types. GenerateCopyClass writes C# source for a static CopyProps method with one assignment per
 * match and logs it. CopyWithDom invokes such a method on a type held in Comp under the same key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;

using UnityEngine;

public class Cloner{
	
	static Dictionary<string,PropertyMap[]> _maps = new Dictionary<string, PropertyMap[]>();
	
	public static IList<PropertyMap> GetMatchingProperties(Type sourceType, Type targetType) {
		var sProperties = sourceType.GetProperties();
		var tProperties = targetType.GetProperties();
		
		// Every source property is paired with every target property, so cost grows with the
		// product of the two counts. A pair survives only with equal names, a readable source, a
		// writable target and an identical public type. Nested types report IsPublic false, so
		// members typed as nested structs are left out.
		List<PropertyMap> propertyMap = sProperties
			.SelectMany (s => tProperties, (s, t) => new {
				s,
				t
			}).Where (a => a.s.Name == a.t.Name 
				&& a.s.CanRead && a.t.CanWrite 
				&& a.s.PropertyType.IsPublic 
				&& a.t.PropertyType.IsPublic 
				&& a.s.PropertyType == a.t.PropertyType 
				&& 
				(
					((a.s.PropertyType.IsValueType && a.t.PropertyType.IsValueType) 
				    ||
				    (a.s.PropertyType == typeof(string) && a.t.PropertyType == typeof(string))
				    ))
			).Select (a => {
				PropertyMap p = new PropertyMap();
				p.SourceProperty = a.s;
				p.TargetProperty = a.t;
				return p;
			}).ToList();
			
		return propertyMap;
	
	}
	public static IList<FieldMap> GetMatchingFields(Type sourceType, Type targetType) {
		var sFields = sourceType.GetFields();
		var tFields = targetType.GetFields();
		
		List<FieldMap> fieldMap = new List<FieldMap>();
		foreach(var source in sFields)
		{
			foreach(var target in tFields)
			{
				// Applies the same rules as for properties, minus the read and write checks, which
				// fields lack.
				if( source.Name == target.Name 
				&& source.FieldType.IsPublic 
				&& target.FieldType.IsPublic 
				&& source.FieldType == target.FieldType 
				&& 
				(
					(source.FieldType.IsValueType && target.FieldType.IsValueType) 
				    ||
				    (source.FieldType == typeof(string) && target.FieldType == typeof(string))
				    ))fieldMap.Add(new FieldMap(){
					SourceField = source,
					TargetField = target
				});
			}
		}
			
		return fieldMap;
	
	}

	
	public class PropertyMap
	{
		public PropertyInfo SourceProperty { get; set; }
		public PropertyInfo TargetProperty { get; set; }
	}
	public class FieldMap
	{
		public FieldInfo SourceField { get; set; }
		public FieldInfo TargetField { get; set; }
	}
	
	public static void CopyProperties(object source, object target) {
		var s = source.GetType();
		var t = target.GetType();
		
		IList<PropertyMap> map = GetMatchingProperties(s, t);
		
		for (int i=0; i<map.Count; i++) {
			PropertyMap p = map[i];
	
			var value = p.SourceProperty.GetValue(source, null);
			p.TargetProperty.SetValue(target,  value, null);
		}
		
	}
	/// <summary>
	/// Warning: you will need to call this for every instance you are going to use, neglecting to do so will cause an error.
	/// </summary>
	public static void AddPropertyMap<T,TU>(){
		IList<PropertyMap> map = GetMatchingProperties(typeof(T), typeof(TU));
		
		string key = GetClassName(typeof(T), typeof(TU));
		
		// Dictionary.Add throws on a duplicate key, so each type pair can be registered only once.
		_maps.Add(key, map.ToArray());
		
	}
	public static void CopyMatchingCachedProperties(object source, object target) {
		var s = source.GetType();
		var t = target.GetType();
		
		// The key comes from runtime types, so a derived instance does not find a map registered
		// for its base type, and an unregistered pair throws KeyNotFoundException.
		string key = GetClassName(s, t);
		
		foreach(var a in _maps[key])
		{
			var value = a.SourceProperty.GetValue(source, null);
			a.TargetProperty.SetValue(target,  value, null);
		}
		
	}
	public static string GetClassName(System.Type sourceType, System.Type targetType){
		string mname = "Copy_";
		// Example: UnityEngine.Vector3 to Game.Pos gives Copy_UnityEngine_Vector3_Game_Pos.
		mname += sourceType.FullName.Replace(".", "_");
		mname += "_";
		mname += targetType.FullName.Replace(".", "_");
		return mname;
	}
	
	static readonly Dictionary<string, Type> Comp = new Dictionary<string, Type>();
	
	public static void CopyWithDom<T,TU>(T source, TU target){
		
		string mname = Cloner.GetClassName(typeof(T),typeof(TU));
		
		BindingFlags flags = 
                                    BindingFlags.InvokeMethod|
                                    BindingFlags.Public|
                                    BindingFlags.Static;

		object[] obj = new object[]{source,target};
		// Comp must already hold a type under this name, or the indexer throws
		// KeyNotFoundException.
		Cloner.Comp[mname].InvokeMember("CopyProps", flags, null, null, obj);
		
	}
	
	public static void GenerateCopyClass<T,TU>(){

		var sourceType =  typeof(T);
		var targetType =  typeof(TU);
		
		string mname = Cloner.GetClassName(typeof(T),typeof(TU));
		
		// An existing entry for the pair skips generation entirely.
		if(Cloner.Comp.ContainsKey(mname)){
			return;
		}
		
		StringBuilder sb = new StringBuilder();
		sb.Append("namespace Copy {\r\n");
		sb.Append("    public class "); sb.Append(mname);sb.Append(" {\r\n");
		sb.Append("        public static void CopyProps("); sb.Append(sourceType.FullName); sb.Append(" source, "); sb.Append(targetType.FullName); sb.Append(" target) {\r\n");

		IList<PropertyMap> pmap = GetMatchingProperties(sourceType, targetType);
		foreach(PropertyMap map in pmap){
			sb.Append("            target."); sb.Append(map.TargetProperty.Name); sb.Append(" = ");
			sb.Append("source."); sb.Append(map.SourceProperty.Name);sb.Append(";\r\n");
		}
		
		IList<FieldMap> fmap = GetMatchingFields(sourceType, targetType);
		foreach(FieldMap map in fmap){
			sb.Append("            target."); sb.Append(map.TargetField.Name); sb.Append(" = ");
			sb.Append("source."); sb.Append(map.TargetField.Name);sb.Append(";\r\n");
		}
		
		sb.Append("        }\r\n   }\r\n}");
		
		Debug.Log(sb.ToString());
		
	}
	
}
