/*
 * Forwards every operator query and change to the operator gateway that DBManager supplies, adding
 * no logic of its own. Results, including any status codes, come back unchanged. One shared
 * instance is reachable through GetInstance, and the private constructor stops other code from
 * creating more.
 */
using System;
using System.Data;

using AudioConsole.BusinessLogic;
using AudioConsole.BusinessLogic.Concepts;
using AudioConsole.Interfaces;

namespace AudioConsole.Persistence.Gateways
{
    public class OperatorDBGateway : IOperatorDBGateway
    {
        private OperatorDBGateway()
        {
        }

        public static OperatorDBGateway GetInstance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Resolved once, when the singleton is constructed. A different gateway returned by
        /// DBManager later is not picked up here.
        /// </summary>
        private IOperatorDBGateway dbGateway = DBManager.GetInstance.GetOperatorGateway();

        public DataTable GetOperators()
        {
            return dbGateway.GetOperators();
        }

        public Object[] GetOperatorsInObjectArray()
        {
            return dbGateway.GetOperatorsInObjectArray();
        }

        public Operator GetOperator(string id)
        {
            return dbGateway.GetOperator(id);
        }

        public int CreateOperator(Operator o)
        {
            return dbGateway.CreateOperator(o);
        }

        public int UpdateOperator(Operator o)
        {
            return dbGateway.UpdateOperator(o);
        }

        public int DeleteOperator(int recID)
        {
            return dbGateway.DeleteOperator(recID);
        }


        private static readonly OperatorDBGateway _instance = new OperatorDBGateway();
    }
}
