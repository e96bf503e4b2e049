// Replacement for the Haxe standard library's haxe.Json: JSON text to Haxe values (objects become
// DynamicObject, arrays Array<object>, whole numbers int).
using System.Text.Json;

namespace haxe
{
	public static class Json
	{
		public static object parse(string text)
		{
			return FromJson(JsonDocument.Parse(text).RootElement);
		}

		static object FromJson(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					var o = new haxe.lang.DynamicObject();
					foreach (var p in e.EnumerateObject()) global::Reflect.setField(o, p.Name, FromJson(p.Value));
					return o;
				case JsonValueKind.Array:
					var a = new global::Array<object>();
					foreach (var item in e.EnumerateArray()) a.push(FromJson(item));
					return a;
				case JsonValueKind.String: return e.GetString();
				case JsonValueKind.Number: return e.TryGetInt32(out int n) ? n : (object)e.GetDouble();
				case JsonValueKind.True: return true;
				case JsonValueKind.False: return false;
				default: return null;
			}
		}
	}
}
