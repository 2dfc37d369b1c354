using System;

public class Memory_Clean {

	/// <summary>
	/// Frees what it can with a garbage collection.
	/// </summary>
	public static void minimizeMemory() {
		GC.Collect();
		GC.WaitForPendingFinalizers();
	}
}
