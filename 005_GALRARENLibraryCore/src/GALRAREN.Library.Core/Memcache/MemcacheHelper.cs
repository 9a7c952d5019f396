/*
 * Wraps one process-wide memcached client for typed caching and plain key operations. A static
 * constructor builds a socket pool named "test" from the comma-separated serverlist app setting
 * and binds the client to that pool name, so the pool is ready before any method runs. Set stores
 * values as base64 text produced by BinaryFormatter, and GetObject reverses this through
 * Deserialize, which binds only the requested type and the types its fields reach. Add, Replace,
 * Get, Remove and TryGet pass raw objects and keys straight to the client.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Memcached.ClientLibrary;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Configuration;

namespace GALRAREN.Library.Core.Memcache
{
    public class MemcacheHelper
    {

        #region 定义memcache静态客户端对像
        /// <summary>
        /// Shared by every static method and assigned once, in the static constructor.
        /// </summary>
        private static MemcachedClient mc = null;
        //程序启动，初始化memcache参数
        static MemcacheHelper()
        {
            // If the serverlist setting is missing, Split runs on null and the type initializer
            // fails, so every later call throws TypeInitializationException.
            string serverlist = System.Configuration.ConfigurationManager.AppSettings["serverlist"];
            // Example: "a,b" gives the two servers "a" and "b", while "a, b" keeps the leading
            // space in " b".
            string[] serverlistarr = serverlist.Split(',');//将","分隔的多个Server转到serverlistarr

            //获取连接池实例
            SockIOPool pool = SockIOPool.GetInstance("test");
            //设置Memcache池连接
            pool.SetServers(serverlistarr);
            //设置其他Memcache池参数，现实默认参数即可
            pool.Initialize();

            //获取Memcached客户端对象
            mc = new MemcachedClient();
            //把缓存池名称放入客户端对象的缓存池属性中
            mc.PoolName = "test";

            //对于大于128字节的数据，压缩来存储。我去掉了
            mc.EnableCompression = false;

        }
        #endregion
        /// <summary>
        /// The value is serialized as object, so the payload records its runtime type, and
        /// GetObject&lt;T&gt; can only read it back if that type is T or is reached through T's
        /// fields; otherwise it yields default(T).
        /// </summary>
        public static bool Set(string key, object value, DateTime expiry)
        {
            //对象序列化
            string strvalue = Serialize<object>(value);//存储序列化后的字符串即可

            // The client receives the base64 string, not the object, which is the form GetObject
            // expects.
            return MemcacheHelper.mc.Set(key, strvalue, expiry); //设置带过期时间
        }
        /// <summary>
        /// 泛型方法，得到指定memcache存储的对象，客户端本身反序列化，外面只要定义变量对象类型即可
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj">泛型对象</param>
        /// <param name="key">memcache对应对象名称</param>
        /// <returns>泛型对象</returns>
        public static T GetObject<T>(T obj, string key)
        {
            //从memcache直接返回的是string数据类型
            string resultvalue = (string)MemcacheHelper.mc.Get(key);
            // Only keys written by Set are readable here, because the string cast above throws for
            // raw objects stored through Add or Replace; a miss or an empty string returns the
            // caller's obj unchanged, while a corrupt or disallowed entry returns default(T).
            if (!string.IsNullOrEmpty(resultvalue))
            {
                //调用已定义反序列化方法，得到返回的对象
                obj = Deserialize<T>(obj, resultvalue);
            }
            return obj;//返回指定的泛型对象
        }

        #region 序列化方法
        //对自定义对象序列化,转换为base64字符串
        public static string Serialize<T>(T obj)
        {
            // Any failure, such as a type not marked serializable, is rethrown as a plain
            // Exception that carries only the original message.
            try
            {
                //创建序列器
                IFormatter formatter = new BinaryFormatter();
                //创建stream字节缓冲区流
                Stream stream = new MemoryStream();
                //执行序列化
                formatter.Serialize(stream, obj);
                // Rewinds after writing; without this, Read would start at the end, copy nothing
                // and leave the array all zeros.
                stream.Position = 0;
                byte[] bytearrayobj = new byte[stream.Length];
                //把stream对象流放到byte[]定义的内存缓冲区中
                stream.Read(bytearrayobj, 0, bytearrayobj.Length);
                stream.Flush(); //清空stream
                stream.Close(); //关闭它

                // Base64 turns the binary payload into text for storage; every 3 bytes become 4
                // characters.
                return Convert.ToBase64String(bytearrayobj);//将byte[]转换为base64字符串

            }
            catch (Exception ex)
            {
                throw new Exception("序列化失败,原因:" + ex.Message);
            }
        }
        /// <summary>
        /// 参数1：泛型对象
        /// 参数2：string字符串
        /// 返回泛型对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public static T Deserialize<T>(T obj, string str)
        {
            try
            {
                // obj is reset first, so any failure below returns default(T) instead of the
                // caller's value.
                obj = default(T);//指定为泛型类型的默认值
                //创建序列化器，只还原T及其字段所用的类型
                IFormatter formatter = new BinaryFormatter();
                // The binder limits which types the payload may create to T, its element and
                // generic argument types, and its field types, followed recursively.
                formatter.Binder = new ExpectedTypesBinder(typeof(T));
                //转为base64s数据类型
                byte[] bytearrayobj = Convert.FromBase64String(str);
                //将字节缓冲区中的byte数据转换到序列化器中
                Stream stream = new MemoryStream(bytearrayobj);
                //调用反序列化方法，得到反序列化后的对像
                obj = (T)formatter.Deserialize(stream);
                stream.Flush();
                stream.Close();

            }
            catch (Exception)
            {
                // Every exception is swallowed here, including bad base64 and types rejected by
                // the binder.
                return obj;
            }
            return obj;
        }

        /// <summary>
        /// 反序列化时只允许期望的类型及其字段所用的类型，缓存中的其它类型一律拒绝
        /// </summary>
        private class ExpectedTypesBinder : SerializationBinder
        {
            /// <summary>
            /// Filled once by the constructor and then only read by BindToType.
            /// </summary>
            private readonly HashSet<Type> allowed = new HashSet<Type>();

            public ExpectedTypesBinder(Type type)
            {
                Allow(type);
            }

            private void Allow(Type type)
            {
                // HashSet.Add returns false for a type already seen, which stops the recursion on
                // types that refer to themselves.
                if (type == null || !allowed.Add(type))
                {
                    return;
                }
                // For arrays this allows the element type, so int[] allows int; for other types
                // GetElementType returns null and the guard above ends that branch.
                Allow(type.GetElementType());
                foreach (Type argument in type.GetGenericArguments())
                {
                    Allow(argument);
                }
                // Walks up the base types because DeclaredOnly returns only the fields declared on
                // that exact type, and inherited private fields would otherwise be missed.
                for (Type declaring = type; declaring != null; declaring = declaring.BaseType)
                {
                    foreach (FieldInfo field in declaring.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        Allow(field.FieldType);
                    }
                }
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Resolves the name exactly as written in the stream; a type that cannot be loaded
                // gives null and is rejected like one outside the set.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !allowed.Contains(type))
                {
                    // The exception leaves formatter.Deserialize and is caught in Deserialize, so
                    // the read returns default(T).
                    throw new SerializationException("缓存中的类型不允许反序列化:" + typeName);
                }
                return type;
            }
        }
        #endregion
        /// <summary>
        /// 将新的对象添加到缓存服务器
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool Add(string key, Object value)
        {
            //直接通过memcached客户端Set()方法来实现
            return mc.Set(key, value);
        }

        /// <summary>
        /// 将新的对象添加到缓存服务器，并自定义他的缓存失效期
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="expiresAt"></param>
        /// <returns></returns>
        public static bool Add(string key, Object value, DateTime expiresAt)
        {
            //直接调用memcached客户端的方法来实现
            return mc.Set(key, value, expiresAt);
        }
        /// <summary>
        /// 根据制定的关键字，替换缓存中的对象，替换的新对象，采用默认的缓存失效时间
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool Replace(string key, Object value)
        {
            //直接调用memcache客户端的replace()方法来实现
            return mc.Replace(key, value);
        }


        /// <summary>
        /// 根据指定的关键字，替换备件中的对象，替换的新对象，并指定他的缓存失效时间
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="expiresAt"></param>
        /// <returns></returns>
        public static bool Replace(string key, Object value, DateTime expiresAt)
        {
            //直接调用memcached 客户端的方法来实现
            return mc.Replace(key, value, expiresAt);
        }

        /// <summary>
        /// 根据制定的关键字，获取缓存服务器中保存的对象
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static object Get(string key)
        {
            // Returns whatever the client holds, which is a base64 string for keys written by Set.
            return mc.Get(key);
        }


        /// <summary>
        /// 根据指定的关键字，从缓存服务器中删除对象
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool Remove(string key)
        {
            // Remove is carried out by the client's Delete call, and its bool result is returned
            // as is.
            return mc.Delete(key);
        }

        /// <summary>
        /// 根据指定的关键字组，从缓存服务器批量获取对象（get multi）
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public static IDictionary<string, object> Get(IEnumerable<string> keys)
        {
            // Keys are copied to a list first so the sequence is enumerated only once, and values
            // stays index-aligned with keyList.
            List<string> keyList = new List<string>();
            List<object> values = new List<object>();
            IDictionary<string, object> dic = new Dictionary<string, object>();
            foreach (string key in keys)
            {
                keyList.Add(key);
            }
            // Sends one Get per key rather than a batched request; with keys [a, b, a] the client
            // is queried three times and the dictionary ends with two entries.
            for (int i = 0; i < keyList.Count(); i++)
            {
                values.Add(mc.Get(keyList[i]));
                dic[keyList[i]] = values[i];
            }
            return dic;

        }
        public static bool TryGet(string key)
        {
            // Only reports whether the key exists and returns no value, so reading still needs a
            // separate Get.
            return mc.KeyExists(key);
        }
    }
}
