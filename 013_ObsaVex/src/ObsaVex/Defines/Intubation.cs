/*
 * Enumerates airway types; Unknown is -2 and Extubated is -1, before the zero-based devices.
 */
namespace ObsaVex
{
	public enum Intubation
	{
		Unknown = -2,
		Extubated = -1,
		Endotracheal = 0,
		Combitube,
		LMA,
		LMAFastrach,
		Oropharyngeal,
		Nasopharyngeal,
		Nasogastric,
		Orogastric,
		SurgicalCrico,
		NeedleCrico,
	}
}
