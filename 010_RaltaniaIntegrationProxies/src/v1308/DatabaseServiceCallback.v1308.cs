/*
 * Implements each member of the database service callback contract with an empty body, giving a
 * callback object that accepts and discards every notification.
 */
namespace Raltania.Integration.Proxies.v1308 {
    using Raltania.Integration.Proxies.DatabaseService.v1308;

    internal class DummyDatabaseCallback : IDatabaseServiceCallback {
        public void NewRecordCreated(PatientData patient, RecordData record) {
        }

        public void ReportSaved(PatientData patient, RecordData record, string[] outputFiles, string format) {
        }

        public void InterpretationChanged(PatientData patient, RecordData record, string interpretation) {
        }

        public void SpecialButtonClicked(string button, PatientData patient) {
        }
    }
}
