/*
 * Converts the player's save state to bytes and back with BinaryFormatter, limiting which types
 * deserialization may create. SaveData wraps the player data and a new-game flag, with a static
 * current instance. SaveDataBundle captures that instance and converts to and from byte arrays,
 * with a nested binder vetting each type named in the stream.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

[Serializable]
public class SaveData
{
    public static SaveData current;
	public DataPlayer data1;
	public bool NewGameCondition;
	public SaveData ()
	{
		data1=new DataPlayer();
	}

}

[Serializable]
public class SaveDataBundle
{
    public SaveData m_coins;

    public SaveDataBundle()
    {
        // Holds whatever SaveData.current refers to at construction, so current must be set before
        // the bundle is built.
        m_coins = SaveData.current;
    }

    public void UpdateData(SaveData update)
    {
        m_coins = update;
    }

    public static SaveDataBundle FromByteArray(byte[] array)
    {
        // Null or empty input, and any failure while deserializing, including a rejected type,
        // yields null rather than an exception.
        if (array == null || array.Length == 0) return null;

        using (var stream = new MemoryStream(array))
        {
            try
            {
                var bf = new BinaryFormatter();
                bf.Binder = new SaveDataBinder();
                var bundle= (SaveDataBundle)bf.Deserialize( stream);
                return bundle;
            }
            catch (Exception)
            {
            }
        }
      
        return null;
    }

    public static byte[] ToByteArray(SaveDataBundle bundle)
    {
        var bf = new BinaryFormatter();

        using (var stream = new MemoryStream())
        {
            bf.Serialize(stream, bundle);
            return stream.ToArray();
        }
    }

    internal sealed class SaveDataBinder : SerializationBinder
    {
        /// <summary>
        /// Throws for types that cannot be resolved or are not allowed, which aborts
        /// deserialization in FromByteArray.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsAllowed(type))
                throw new SerializationException("Type not allowed: " + typeName);
            return type;
        }

        /// <summary>
        /// Arrays are judged by element type, and generics by every argument and then by their
        /// definition; List&lt;int&gt; passes because int is primitive and List&lt;&gt; is a
        /// System.Collections.Generic type in the core library.
        /// </summary>
        private static bool IsAllowed(Type type)
        {
            if (type.IsArray) return IsAllowed(type.GetElementType());
            if (type.IsGenericType)
            {
                foreach (Type argument in type.GetGenericArguments())
                    if (!IsAllowed(argument)) return false;
                type = type.GetGenericTypeDefinition();
            }
            if (type.Assembly == typeof(SaveDataBundle).Assembly) return true;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(Nullable<>)
                || (type.Assembly == typeof(object).Assembly && type.Namespace == "System.Collections.Generic");
        }
    }
}
