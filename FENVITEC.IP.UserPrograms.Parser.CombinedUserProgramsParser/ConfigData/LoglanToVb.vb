End Class

'Helper functions for programs translated from Loglan
Public Class LoglanToVb

   'Moves index to the next frame; False once the bottom depth is passed
   Public Function Get_Frame(ByRef index As Integer, ByVal bottomDepth As Integer) As Boolean
      index = index + 1
      Return index <= bottomDepth
   End Function

End Class
