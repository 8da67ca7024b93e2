End Class

'Helper functions for programs translated from PowerLog
Public Class PowerLogToVb
End Class
