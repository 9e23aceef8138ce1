// Build step of the engine stand-in: joins each internal call of the compiled assembly to its stand-in
// in UnityEngine.InternalCalls, as the engine registers its native side. For every method marked
// InternalCall it clears the mark and gives the method a body that calls InternalCalls.{Type}_{method}
// with the same arguments, this first; then it writes the assembly back.
using System;
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;

static class Program
{
  static int Main(string[] args)
  {
    var parameters = new ReaderParameters { ReadWrite = true, ReadSymbols = true };
    using (var assembly = AssemblyDefinition.ReadAssembly(args[0], parameters))
    {
      var module = assembly.MainModule;
      var calls = module.GetType("UnityEngine.InternalCalls");
      var bound = 0;
      foreach (var type in module.GetTypes())
      {
        foreach (var method in type.Methods.Where(m => m.IsInternalCall))
        {
          var name = type.Name + "_" + method.Name;
          var target = calls?.Methods.FirstOrDefault(m => m.Name == name);
          if (target == null)
          {
            Console.Error.WriteLine($"error: internal call {type.FullName}.{method.Name} has no stand-in {name}");
            return 1;
          }
          method.IsInternalCall = false;
          var il = method.Body.GetILProcessor();
          if (method.HasThis)
          {
            il.Emit(OpCodes.Ldarg, method.Body.ThisParameter);
          }
          foreach (var parameter in method.Parameters)
          {
            il.Emit(OpCodes.Ldarg, parameter);
          }
          il.Emit(OpCodes.Call, target);
          il.Emit(OpCodes.Ret);
          bound++;
        }
      }
      if (bound > 0)
      {
        assembly.Write(new WriterParameters { WriteSymbols = true });
      }
      Console.WriteLine($"Bind: {bound} internal calls joined in {args[0]}");
    }
    return 0;
  }
}
