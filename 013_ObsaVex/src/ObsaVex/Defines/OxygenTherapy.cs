/*
 * Oxygen delivery types; the values below zero are Unknown and MaskNoMask.
 */
namespace ObsaVex
{
	public enum OxygenTherapy
	{
		Unknown = -2,
		MaskNoMask = -1,
		MaskMouth_to_mouth = 0,
		MaskPocketmask,
		MaskBVM,
		MaskBag,
		MaskSimple,
		/// <summary>
		/// The Venturi values run 5 to 9 and are not the numbers in their names.
		/// </summary>
		MaskVenturi24,
		MaskVenturi28,
		MaskVenturi36,
		MaskVenturi40,
		MaskVenturi60,
		MaskPartialRebreathing,
		Mask_w_reservoir,
		Mask_w_nebulizer,
		MaskCPAP,
		MaskBiPAP,
		MaskNasal,
		MaskVentilator,
		MaskNoVentilator,
		MaskSelect_Type
	}
}
