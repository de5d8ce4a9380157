/*
 * Draws a circle outline in screen pixels with immediate-mode GL lines, radius 200: Start draws
 * one centred at the origin and Update draws one centred at (0, 560) each frame. DrawCircle
 * samples the circle at even x steps outward from the centre and joins the samples into four arcs,
 * upper and lower on each side.
 */
using System;
using UnityEngine;

public class GLDrawUtils : MonoBehaviour
{
	void Start ()
	{
		DrawCircle(0, 0, 0, 200, 0.1f);
	}

	void Update ()
	{
		DrawCircle(0, 560, 0, 200, 0.1f);
	}

	private void DrawCircle (float x, float y, float z, float r, float accuracy)
	{
		GL.PushMatrix ();
		GL.LoadOrtho ();

		// With r 200 and accuracy 0.1 the steps are 20 px and there are 10 per side, ending at x ±
		// 200.
		float step_distance = r * accuracy;
		float step_count = 1/accuracy;
		float start_x = x;
		float next_x  = x;
		float start_y = 0;
		float next_y  = 0;
		float opposite_start_x = x;
		float opposite_next_x  = x;
		float opposite_start_y = 0;
		float opposite_next_y  = 0;

		// first one
		double tmp = r*r - Math.Pow (x-start_x, 2);
		// Clamping to zero keeps Math.Sqrt from returning NaN when rounding puts a sample just
		// past r.
		tmp = tmp > 0 ? tmp : 0;
		start_y = (float)(y + Math.Sqrt (tmp));

		tmp = r*r - Math.Pow (x-start_x, 2);
		tmp = tmp > 0 ? tmp : 0;
		opposite_start_y = (float)(y - Math.Sqrt (tmp));

		// the others
		for (int i = 0; i < step_count; ++i) {
			opposite_start_x = start_x + step_distance;
			opposite_next_x  = next_x - step_distance;

			tmp = r*r - Math.Pow (x-opposite_start_x, 2);
			tmp = tmp > 0 ? tmp : 0;
			next_y = (float)(y + Math.Sqrt (tmp));

			tmp = r*r - Math.Pow (x-opposite_next_x, 2);
			tmp = tmp > 0 ? tmp : 0;
			opposite_next_y = (float)(y - Math.Sqrt (tmp));

			// Each Begin/End pair draws exactly one segment from two vertices.
			GL.Begin (GL.LINES);
			GL.Color (Color.blue);
			// LoadOrtho maps 0..1 to the screen, so pixel coordinates are divided by the screen
			// size.
			GL.Vertex (new Vector3(start_x/Screen.width, start_y/Screen.height, z));
			GL.Vertex (new Vector3(opposite_start_x/Screen.width, next_y/Screen.height, z));
			GL.End ();

			GL.Begin (GL.LINES);
			GL.Color (Color.blue);
			GL.Vertex (new Vector3(next_x/Screen.width, start_y/Screen.height, z));
			GL.Vertex (new Vector3(opposite_next_x/Screen.width, next_y/Screen.height, z));
			GL.End ();

			GL.Begin (GL.LINES);
			GL.Color (Color.blue);
			GL.Vertex (new Vector3(start_x/Screen.width, opposite_start_y/Screen.height, z));
			GL.Vertex (new Vector3(opposite_start_x/Screen.width, opposite_next_y/Screen.height, z));
			GL.End ();

			GL.Begin (GL.LINES);
			GL.Color (Color.blue);
			GL.Vertex (new Vector3(next_x/Screen.width, opposite_start_y/Screen.height, z));
			GL.Vertex (new Vector3(opposite_next_x/Screen.width, opposite_next_y/Screen.height, z));
			GL.End ();

			// Each step's end points become the next step's start points, so the segments join
			// into continuous arcs.
			start_x = opposite_start_x;
			next_x  = opposite_next_x;
			start_y = next_y;
			opposite_start_y = opposite_next_y;
		}
		GL.PopMatrix ();
	}
}
