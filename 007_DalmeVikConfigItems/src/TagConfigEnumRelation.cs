/*
 * Translates between the tag configuration's XML schema enums and the tool's own types: data
 * types, signal conditions, inversion (mapped to bool) and simulation kinds. A lazily created
 * singleton holds one EnumRelationInfo per schema enum type, and each keeps two dictionaries so
 * that a pair added once can be looked up in either direction. The public static conversion
 * methods only choose the table. Tool-to-schema conversions name the schema type explicitly, while
 * schema-to-tool conversions find it from the value's runtime type. A value with no pair in its
 * table raises KeyNotFoundException from the dictionary lookup.
 */
using System;
using System.Collections.Generic;
using DalmeVik.Config.Schemas.TagConfig;


namespace DalmeVik.Config.Items
{
    public class TagConfigEnumRelation
    {
        /// <summary>
        /// Created once by Create and reused; every conversion goes through Instance.
        /// </summary>
        private static TagConfigEnumRelation
            _Instance;
        private EnumRelationInfoTable
            _EnumRelations;

        private TagConfigEnumRelation()
        {
            // The whole table is built when the singleton is constructed, so later conversions
            // only read it.
            _EnumRelations = CreateEnumRelations();
        }

        private static TagConfigEnumRelation Instance
        {
            get
            {
                // Calling Create on each access lets any conversion work without an earlier
                // explicit Create call.
                Create();
                return _Instance;
            }
        }

        private EnumRelationInfoTable EnumRelations
        {
            get { return _EnumRelations; }
        }

        public static void Create()
        {
            if (_Instance == null)
            {
                _Instance = new TagConfigEnumRelation();
            }
        }

        /// <summary>
        /// Keys are the schema enum types. Within each table every schema value and every tool
        /// value must be distinct, because Add puts each pair into two dictionaries and a repeated
        /// key in either one throws ArgumentException. The same tool value may appear in different
        /// tables, as SimulationType.None does for analog, digital and string simulation.
        /// </summary>
        private EnumRelationInfoTable CreateEnumRelations()
        {
            EnumRelationInfo
                        enumInfo = null;
            EnumRelationInfoTable
                table = new EnumRelationInfoTable();

            //## eAnalogDataType
            enumInfo = new EnumRelationInfo();
            enumInfo.Add(eAnalogDataType.SignedWord, DataType.SignedWord);
            enumInfo.Add(eAnalogDataType.UnsignedWord, DataType.UnsignedWord);
            enumInfo.Add(eAnalogDataType.HEXWord, DataType.HEXWord);
            enumInfo.Add(eAnalogDataType.BCDWord, DataType.BCDWord);
            enumInfo.Add(eAnalogDataType.SignedDWord, DataType.SignedDWord);
            enumInfo.Add(eAnalogDataType.UnsignedDWord, DataType.UnsignedDWord);
            enumInfo.Add(eAnalogDataType.HEXDWord, DataType.HEXDWord);
            enumInfo.Add(eAnalogDataType.BCDDWord, DataType.BCDDWord);
            enumInfo.Add(eAnalogDataType.Float, DataType.Float);
            enumInfo.Add(eAnalogDataType.Doble, DataType.Double);
            table.Add(typeof(eAnalogDataType), enumInfo);

            //## eDigitalDataType
            enumInfo = new EnumRelationInfo();
            // Digital and string tags each have a single data type, so converting any other
            // DataType to these schema enums fails the lookup.
            enumInfo.Add(eDigitalDataType.Bit, DataType.Bit);
            table.Add(typeof(eDigitalDataType), enumInfo);

            //## eStringDataType
            enumInfo = new EnumRelationInfo();
            enumInfo.Add(eStringDataType.String, DataType.String);
            table.Add(typeof(eStringDataType), enumInfo);

            //## eSignalCondition
            enumInfo = new EnumRelationInfo();
            enumInfo.Add(eSignalCondition.None, SignalConditionType.None);
            enumInfo.Add(eSignalCondition.Binary8Bit, SignalConditionType.Binary8Bit);
            enumInfo.Add(eSignalCondition.Binary12Bit, SignalConditionType.Binary12Bit);
            enumInfo.Add(eSignalCondition.Binary13Bit, SignalConditionType.Binary13Bit);
            enumInfo.Add(eSignalCondition.Binary15Bit, SignalConditionType.Binary15Bit);
            enumInfo.Add(eSignalCondition.Linear, SignalConditionType.Linear);
            enumInfo.Add(eSignalCondition.SQRT, SignalConditionType.SQRT);
            enumInfo.Add(eSignalCondition.BCD3, SignalConditionType.BCD3);
            enumInfo.Add(eSignalCondition.BCD4, SignalConditionType.BCD4);
            enumInfo.Add(eSignalCondition.BCD, SignalConditionType.BCD);
            table.Add(typeof(eSignalCondition), enumInfo);


            //## eInverse
            enumInfo = new EnumRelationInfo();
            // Inversion maps to bool rather than an enum; the boxed true and false act as the
            // tool-side keys.
            enumInfo.Add(eInverse.OFF, false);
            enumInfo.Add(eInverse.ON, true);
            table.Add(typeof(eInverse), enumInfo);


            //## eAnalogSimulation
            enumInfo = new EnumRelationInfo();
            enumInfo.Add(eAnalogSimulation.None, SimulationType.None);
            enumInfo.Add(eAnalogSimulation.Increment, SimulationType.Increment);
            enumInfo.Add(eAnalogSimulation.Random, SimulationType.Random);
            enumInfo.Add(eAnalogSimulation.SIN, SimulationType.SIN);
            enumInfo.Add(eAnalogSimulation.COS, SimulationType.COS);
            enumInfo.Add(eAnalogSimulation.CSV, SimulationType.CSV);
            table.Add(typeof(eAnalogSimulation), enumInfo);


            //## eDigitalSimulation
            enumInfo = new EnumRelationInfo();
            // Digital and string simulation allow only None and CSV; for example,
            // ToSchmaDigitalSimulation(SimulationType.SIN) finds no pair and throws
            // KeyNotFoundException.
            enumInfo.Add(eDigitalSimulation.None, SimulationType.None);
            enumInfo.Add(eDigitalSimulation.CSV, SimulationType.CSV);
            table.Add(typeof(eDigitalSimulation), enumInfo);

            //## eStringSimulation
            enumInfo = new EnumRelationInfo();
            enumInfo.Add(eStringSimulation.None, SimulationType.None);
            enumInfo.Add(eStringSimulation.CSV, SimulationType.CSV);
            table.Add(typeof(eStringSimulation), enumInfo);

            return table;
        }

        //----------------------------------------------------------------------
        //      Convert Tool to Schma
        //----------------------------------------------------------------------
        public static eAnalogDataType ToSchmaAnalogDataType(DataType dataType)
        {
            // The schema type is passed explicitly because a DataType value alone cannot tell
            // which of the three data-type tables to use.
            return (eAnalogDataType)ToSchemaEnum(typeof(eAnalogDataType), 
                dataType);
        }

        public static eDigitalDataType ToSchmaDigitalDataType(DataType dataType)
        {
            return (eDigitalDataType)ToSchemaEnum(typeof(eDigitalDataType),
                dataType);
        }

        public static eStringDataType ToSchmaStringDataType(DataType dataType)
        {
            return (eStringDataType)ToSchemaEnum(typeof(eStringDataType),
                dataType);
        }

        public static eSignalCondition ToSchmaSignalCondition(SignalConditionType signalCondition)
        {
            return (eSignalCondition)ToSchemaEnum(typeof(eSignalCondition), 
                signalCondition);
        }

        public static eInverse ToSchmaInverse(bool value)
        {
            return (eInverse)ToSchemaEnum(typeof(eInverse),
                value);
        }

        public static eAnalogSimulation ToSchmaAnalogSimulation(SimulationType simType)
        {
            return (eAnalogSimulation)ToSchemaEnum(typeof(eAnalogSimulation),
                simType);
        }

        public static eDigitalSimulation ToSchmaDigitalSimulation(SimulationType simType)
        {
            return (eDigitalSimulation)ToSchemaEnum(typeof(eDigitalSimulation),
                simType);
        }

        public static eStringSimulation ToSchmaStringSimulation(SimulationType simType)
        {
            return (eStringSimulation)ToSchemaEnum(typeof(eStringSimulation),
                simType);
        }



        //----------------------------------------------------------------------
        //      Convert Schma to Tool
        //----------------------------------------------------------------------
        public static DataType ToToolDataType(eAnalogDataType dataType)
        {
            // The table is found from the argument's own enum type, so the overload only fixes the
            // cast of the result.
            return (DataType)ToToolEnum(dataType);
        }

        public static DataType ToToolDataType(eDigitalDataType dataType)
        {
            return (DataType)ToToolEnum(dataType);
        }

        public static DataType ToToolDataType(eStringDataType dataType)
        {
            return (DataType)ToToolEnum(dataType);
        }

        public static SignalConditionType ToToolSignalCondition(eSignalCondition signalCondition)
        {
            return (SignalConditionType)ToToolEnum(signalCondition);
        }

        public static bool ToToolInverse(eInverse inverse)
        {
            // The lookup yields a boxed bool for eInverse, which this cast unboxes.
            return (bool)ToToolEnum(inverse);
        }

        public static SimulationType ToToolSimulation(eAnalogSimulation simType)
        {
            return (SimulationType)ToToolEnum(simType);
        }

        public static SimulationType ToToolSimulation(eDigitalSimulation simType)
        {
            return (SimulationType)ToToolEnum(simType);
        }

        public static SimulationType ToToolSimulation(eStringSimulation simType)
        {
            return (SimulationType)ToToolEnum(simType);
        }



        //----------------------------------------------------------------------
        //----------------------------------------------------------------------
        private static object ToToolEnum(object schemaEnum)
        {
            // Boxed enum values compare by type and value, so the argument matches the key stored
            // in CreateEnumRelations.
            EnumRelationInfoTable table = Instance.EnumRelations;
            EnumRelationInfo info = table[schemaEnum.GetType()];
            return info.ToToolEnum(schemaEnum);
        }

        /// <summary>
        /// schemEnumType selects the table, then the tool value is looked up in its reverse
        /// dictionary; for example, DataType.Double with typeof(eAnalogDataType) returns
        /// eAnalogDataType.Doble.
        /// </summary>
        private static object ToSchemaEnum(Type schemEnumType, object toolEnum)
        {
            EnumRelationInfoTable
                table = Instance.EnumRelations;
            EnumRelationInfo
                info = table[schemEnumType];
            return info.ToSchemaEnum(toolEnum);
        }


    }

    /// <summary>
    /// Holds one schema enum type's pairs in two dictionaries: schema value to tool value, and the
    /// reverse.
    /// </summary>
    class EnumRelationInfo
    {
        private EnumRelationTable
            _keySchemaEnum = new EnumRelationTable();

        private EnumRelationTable
            _keyConfigEnum = new EnumRelationTable();

        internal EnumRelationInfo()
        {
        }

        internal void Add(object schemaEnum, object toolEnum)
        {
            // Both directions are filled together, so the two dictionaries hold the same pairs.
            _keySchemaEnum.Add(schemaEnum, toolEnum);
            _keyConfigEnum.Add(toolEnum, schemaEnum);
        }

        internal object ToSchemaEnum(object toolEnum)
        {
            return _keyConfigEnum[toolEnum];
        }

        internal object ToToolEnum(object SchemaEnum)
        {
            return _keySchemaEnum[SchemaEnum];
        }

        class EnumRelationTable : Dictionary<object, object>
        {
        }
    }

    class EnumRelationInfoTable : Dictionary<Type, EnumRelationInfo>
    {
    }
}
