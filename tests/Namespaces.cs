// _SE965_All_Parm.cs names these namespaces in using directives; the test build has no WPF and no
// Properties folder, so they are declared here, empty.
namespace System.Windows { }

namespace scm.Properties { }
