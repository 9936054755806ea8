/*
 * Declares a settable HasItem flag and a settable Vector3 ExaminePosition.
 */
using UnityEngine;


public interface IExamineMenuModel
{
	bool HasItem { get; set; }
	Vector3 ExaminePosition {get;set;}
}
