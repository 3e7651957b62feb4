/*
 * A policy-injection call handler writes a debug line to the MyLog log4net logger before and after
 * each intercepted call. Entry lines describe each argument, and exit lines describe the return
 * value. Plain values and collections print as their ToString text, while other objects print each
 * public property's type, name and value. The handler passes the call on to the next handler and
 * returns that result unchanged.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;
using System.Text;
using log4net;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection.Configuration;
using Microsoft.Practices.Unity.InterceptionExtension;

namespace LoggingDemo.DependencyInjection
{
    /// <summary>
    /// Lets Enterprise Library configuration create this handler as a custom handler through the
    /// NameValueCollection constructor, whose attributes are ignored.
    /// </summary>
    [ConfigurationElementType(typeof(CustomCallHandlerData))]
    public class MethodLoggingCallHandler : ICallHandler
    {
        private int _order;

        public MethodLoggingCallHandler()
        {
        }

        public MethodLoggingCallHandler(NameValueCollection ignore) 
        {
        }

        public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
        {
            // log4net caches loggers by name, so each call gets the same MyLog logger.
            var log = LogManager.GetLogger("MyLog");

            log.Debug("Entering " + input.MethodBase.DeclaringType.FullName + "." + input.MethodBase.Name + "() Parameters: [" +
                      GetParameters(input.Inputs) + "]");
            // Runs the rest of the pipeline and the target method, so the Leaving line is written
            // only after it returns.
            var result = getNext()(input, getNext);

            string returnString;
            // A null result, which includes one from a void method, is logged as " None ".
            if (result.ReturnValue != null)
            {
                // Described by its runtime type, since the method's declared return type is not
                // read.
                returnString = GetObjectPropertiesString(result.ReturnValue, result.ReturnValue.GetType(), null);
            }
            else
            {
                returnString = " None ";
            }
            log.Debug("Leaving " + input.MethodBase.DeclaringType.FullName + "." + input.MethodBase.Name + "() Return Value: [" + returnString + "]");
            

            return result;
        }

        /// <summary>
        /// Sets the handler's position in the pipeline; it stays 0 unless configuration or a caller
        /// sets it.
        /// </summary>
        public int Order
        {
            get
            {
                return _order;
            }
            set
            {
                _order = value;
            }
        }


        private static string GetParameters(IParameterCollection parameters)
        {
            var builder = new StringBuilder();
            // Returns early so that an empty argument list shows " None " instead of an empty
            // string.
            if (parameters.Count == 0) return " None ";
            
            for (var i = 0; i < parameters.Count; i++)
            {
                var param = parameters.GetParameterInfo(i);
                // Uses the declared parameter type, so a long id of 1234 gives "[(Int64) id =
                // '1234']; ".
                builder.Append("[" + GetObjectPropertiesString(parameters[i], param.ParameterType, param.Name) + "]; ");
            }

            // Remove the last "; "
            if (builder.Length > 0)
            {
                // Drops the "; " left after the last entry.
                builder.Remove(builder.Length - 2, 2);
            }

            return builder.ToString();
        }

        private static string GetObjectProperties(object obj, Type objectType)
        {
            var builder = new StringBuilder();
            var properties = objectType.GetProperties();
            foreach (var propertyInfo in properties)
            {
                // A null property value prints as '' because concatenation turns null into an
                // empty string; for example, an Id of 1234 gives "[(Int64) Id = '1234'], ".
                builder.Append("[(" + propertyInfo.PropertyType.Name + ") " + propertyInfo.Name + " = '" + propertyInfo.GetValue(obj, null) + "'], ");
            }

            // Remove the last ", "
            if (builder.Length > 0)
            {
                // Drops the ", " left after the last property.
                builder.Remove(builder.Length - 2, 2);
            }

            return builder.ToString();
        }

        private static string GetObjectPropertiesString(object obj, Type type, string objName)
        {
            if (obj == null)
            {
                return " None ";
            }

            var builder = new StringBuilder();
            var paramName = (objName != null) ? objName + " = " : "";
            // Convert.GetTypeCode yields Object for values that do not implement IConvertible, so
            // strings, numbers and DateTime take the value branch, as does any IEnumerable; a
            // MyBusinessObject takes the property branch.
            if (Convert.GetTypeCode(obj) == TypeCode.Object && !(obj is IEnumerable))
            {
                // Do the properties
                builder.Append("(" + type.FullName + ") " + paramName + " Properties: [" +
                               GetObjectProperties(obj, type) + "]");   
            }
            else
            {
                // A primitive type, just append the value
                builder.Append("(" + type.Name + ") " + paramName + " '" + obj + "'");

            }

            return builder.ToString();
        }
    }
}
