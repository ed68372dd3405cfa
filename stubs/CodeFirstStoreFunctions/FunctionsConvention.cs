// Stand-in for the CodeFirstStoreFunctions package, which is not served here: the convention that
// declares each [DbFunction] method of a context type as a composable store function of the given
// schema, so that LINQ to Entities can translate calls to it.
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Linq;
using System.Reflection;

namespace CodeFirstStoreFunctions
{
    public class FunctionsConvention : IStoreModelConvention<EntityContainer>
    {
        private readonly string _defaultSchema;
        private readonly Type _methodClassType;

        public FunctionsConvention(string defaultSchema, Type methodClassType)
        {
            _defaultSchema = defaultSchema;
            _methodClassType = methodClassType;
        }

        public void Apply(EntityContainer item, DbModel model)
        {
            foreach (MethodInfo method in _methodClassType.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static))
            {
                DbFunctionAttribute attr = method.GetCustomAttribute<DbFunctionAttribute>();
                if (attr == null)
                    continue;
                FunctionParameter[] parameters = method.GetParameters()
                    .Select(p => FunctionParameter.Create(p.Name, StoreType(model, p.ParameterType), ParameterMode.In)).ToArray();
                FunctionParameter returns = FunctionParameter.Create("ReturnValue", StoreType(model, method.ReturnType), ParameterMode.ReturnValue);
                model.StoreModel.AddItem(EdmFunction.Create(attr.FunctionName, attr.NamespaceName, DataSpace.SSpace,
                    new EdmFunctionPayload
                    {
                        Schema = _defaultSchema,
                        StoreFunctionName = attr.FunctionName,
                        IsComposable = true,
                        Parameters = parameters,
                        ReturnParameters = new[] { returns }
                    }, null));
            }
        }

        private static EdmType StoreType(DbModel model, Type clrType)
        {
            Type type = Nullable.GetUnderlyingType(clrType) ?? clrType;
            PrimitiveType primitive = PrimitiveType.GetEdmPrimitiveTypes().First(t => t.ClrEquivalentType == type);
            return model.ProviderManifest.GetStoreType(TypeUsage.CreateDefaultTypeUsage(primitive)).EdmType;
        }
    }
}
