/*
 * Turns a platform about its local Z axis to follow the wall clock: one full turn per 12 hours, 60
 * minutes or 60 seconds, depending on unit. With unit "s", it also plays alternating tick sounds
 * at each new second.
 */
using System;
using UnityEngine;

public class RealTimeRotation : Platform
{
	public string unit;

	private Quaternion originalRotation;

	private int previousSecond;

	private int secondTickIndex;

	private void Start()
	{
		originalRotation = base.transform.rotation;
		if (unit == "s")
		{
			// Seeding previousSecond with the current second stops the first FixedUpdate from
			// ticking.
			float secondFraction = Mathf.Repeat((float)DateTime.Now.TimeOfDay.TotalSeconds, 60f) / 60f;
			previousSecond = (int)(secondFraction * 60f);
		}
	}

	private void syncRotation()
	{
		// Any unit other than h, m or s leaves turnFraction at 0, which holds the original
		// rotation. For h, 3:30 gives 3.5 / 12 ≈ 0.292, or 105 degrees.
		float turnFraction = 0f;
		if (unit == "h")
		{
			turnFraction = Mathf.Repeat((float)DateTime.Now.TimeOfDay.TotalHours, 12f) / 12f;
		}
		else if (unit == "m")
		{
			turnFraction = Mathf.Repeat((float)DateTime.Now.TimeOfDay.TotalMinutes, 60f) / 60f;
		}
		else if (unit == "s")
		{
			turnFraction = Mathf.Repeat((float)DateTime.Now.TimeOfDay.TotalSeconds, 60f) / 60f;
		}
		if (unit == "s")
		{
			int second = (int)(turnFraction * 60f);
			if (second != previousSecond)
			{
				previousSecond = second;
				// secondTickIndex alternates between 0 and 1, so the two tick sounds take turns.
				AudioManager.play2DSound(AudioManager.sounds2D.secondTick[secondTickIndex++]);
				if (secondTickIndex > 1)
				{
					secondTickIndex = 0;
				}
			}
		}
		// The matrix from before this step's rotation is kept in the inherited field, then the new
		// rotation is applied.
		previousLocalToWorldMatrix = base.transform.localToWorldMatrix;
		base.transform.rotation = originalRotation * Quaternion.Euler(0f, 0f, turnFraction * 360f);
	}

	private void FixedUpdate()
	{
		syncRotation();
	}
}
