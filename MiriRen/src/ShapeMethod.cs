/*
 * Groups PowerPoint shape operations built on NetOffice: counting nodes, editing freeform geometry
 * (splitting a Bezier, regular polygons, merging collinear segments, smoothing, rounding corners),
 * spreading shapes along paths, joining slides into one long image and rewriting shape XML through
 * the clipboard. Geometry edits mostly build a new freeform with FreeformBuilder and copy
 * formatting across with PickUp and Apply. The XML methods copy a shape, open the zip package
 * stored under PpXml.ShapeClipboardFormat, replace the PpXml.ShapeFilename entry and paste the
 * result. Node numbers follow PowerPoint's 1-based ShapeNodes, where a curve segment takes three
 * nodes, and node Points arrays are read at [1, 1] and [1, 2] for x and y. Several methods read
 * the active window's slide or selection through Addin.app.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;

using NetOffice.PowerPointApi;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi.Enums;

using WelteRo;

using MiriRen.Core;
using MiriRen.BLL;
using MiriRen.Models;

using Ionic.Zip;

namespace MiriRen
{
	public static class ShapeMethod
	{
		/// <summary>
		/// 统计形状节点中的可编辑节点
		/// </summary>
		/// <param name="shapeNodes"></param>
		/// <returns></returns>
		public static int VisibleEditedNodesCount(this ShapeNodes shapeNodes)
		{
			// The parent of the node collection is cast to Shape; when it is not one, the cast
			// yields null and the count is 0. The result is the raw number of entries
			// PpXml.GetShapeNodes returns, control points included, unlike GetShapeNodesCount,
			// which filters by segment type.
			Shape shape = shapeNodes.Parent as Shape;
			if (shape != null)
			{
				return PpXml.GetShapeNodes(shape).Count;
			}
			else return 0;
		}

		/// <summary>
		/// 统计形状中的可编辑节点
		/// </summary>
		/// <param name="shape">自由曲线</param>
		/// <returns></returns>
		public static int GetShapeNodesCount(Shape shape)
		{
			if (shape != null)
			{
				List<PpShapeNode> nodes = PpXml.GetShapeNodes(shape);
				int count = 0;
				for (int i = 0; i < nodes.Count; i++)
				{
					// Only points that lie on the outline are counted: MoveTo, Line, CurveCorner,
					// End and Close. Control points and the Weight, Area, Ellipse and Arc kinds
					// add nothing. For example the list MoveTo, Control, Control, CurveCorner,
					// Line (a move, one cubic and one line) counts 3.
					switch (nodes[i].SegmentType)
					{
						case PpSegmentType.MoveTo:
						case PpSegmentType.Line:
						case PpSegmentType.CurveCorner:
						case PpSegmentType.End:
						case PpSegmentType.Close:
							count++;
							break;
						case PpSegmentType.Control:
							break;
						case PpSegmentType.Weight:
							break;
						case PpSegmentType.Area:
							break;
						case PpSegmentType.Ellipse:
							break;
						case PpSegmentType.Arc:
							break;
					}
				}
				return count;
			}
			else return 0;
		}

		/// <summary>
		/// 曲线内插点，所得到的内插点绝对是曲线上的点，所得到的新曲线也将穿过该点。
		/// 内插点参数与点位置的关系。
		/// </summary>
		/// <param name="shape">自由曲线</param>
		/// <param name="iNodeIndex">节点序号</param>
		/// <param name="time">在曲线上插值的参数点</param>
		public static void ShapeInsertPoint(Shape shape, int iNodeIndex, float time)
		{
			float startX = 0;
			float startY = 0;
			float controlX1 = 0;
			float controlY1 = 0;
			float controlX2 = 0;
			float controlY2 = 0;
			float nodeX = 0;
			float nodeY = 0;
			float x1, y1, x2, y2;
			x1 = y1 = x2 = y2 = 0;

			// Only a curve segment is split, tested through the node after iNodeIndex as elsewhere
			// in this class; for a line segment the method changes nothing.
			if (shape.Nodes[iNodeIndex + 1].SegmentType == MsoSegmentType.msoSegmentCurve)
			{
				PpBezierCurve.Points(shape, iNodeIndex, ref startX, ref startY, ref controlX1, ref controlY1, ref controlX2, ref controlY2, ref nodeX, ref nodeY);

				// The eight values are packed in the order PpBezierCurve.Points fills them, x
				// before y. Of the ten output values, the first three pairs form the first new
				// curve (two controls and the inserted point), and the last two pairs are the
				// controls of the second curve, which still ends at the original end point.
				float[] origpoints = new float[8];
				origpoints[0] = startX;
				origpoints[1] = startY;
				origpoints[2] = controlX1;
				origpoints[3] = controlY1;
				origpoints[4] = controlX2;
				origpoints[5] = controlY2;
				origpoints[6] = nodeX;
				origpoints[7] = nodeY;

				float[] points = new float[10];
				Bezier.BezierInsertPoint(origpoints, time, out points);


				float p1 = points[0];
				float p2 = points[1];
				float p3 = points[2];
				float p4 = points[3];
				float p5 = points[4];
				float p6 = points[5];
				x1 = points[6];
				y1 = points[7];
				x2 = points[8];
				y2 = points[9];

				// Each curve Insert adds three nodes after the given index, so the second insert
				// at iNodeIndex + 3 follows the first new curve. The six added nodes shift the old
				// segment's first node from iNodeIndex + 1 to iNodeIndex + 7, which is the node
				// deleted.
				shape.Nodes.Insert(iNodeIndex, MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, p1, p2, p3, p4, p5, p6);
				shape.Nodes.Insert(iNodeIndex + 3, MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, x1, y1, x2, y2, nodeX, nodeY);
				shape.Nodes.Delete(iNodeIndex + 7);
			}
		}

		/// <summary>
		/// 新建正多边形
		/// </summary>
		/// <param name="count">边的数量</param>
		/// <returns></returns>
		public static NetOffice.PowerPointApi.Shape CreatRegularPolygon(int count)
		{
			// Vertices are spaced evenly around (100, 100) at radius 100, starting at angle 0. For
			// count 6 the step is 60 degrees and the first vertex is (200, 100).
			double angle = 360.0 / count;

			NetOffice.PowerPointApi.Slide slide = Addin.app.ActiveWindow.View.Slide as NetOffice.PowerPointApi.Slide;

			float startX = 100;
			float startY = 100;
			float length = 100;
			FreeformBuilder freeformBuilder = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner,
				startX + length, startY);
			// Vertices 2 to count are placed at multiples of the step, and the node added after
			// the loop returns to the first vertex to close the outline.
			for (int i = 2; i <= count; i++)
			{
				var p = YHMath.GetPoint(startX, startY, angle * (i - 1), length);
				freeformBuilder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, p.X, p.Y);
			}
			freeformBuilder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, startX + length, startY);

			NetOffice.PowerPointApi.Shape polygon = freeformBuilder.ConvertToShape();
			polygon.Nodes.Insert(count, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, startX + length, startY);

			return polygon;
		}

		/// <summary>
		/// 将选中的对象均匀分布到选中的第一个轨迹上
		/// </summary>
		public static void UniformlyDistribution(bool autoRotate = true, string center = "center")
		{
			// Only a shape selection is accepted. When the selection is inside a group,
			// ChildShapeRange replaces the range, so the path and the shapes are taken from within
			// the group.
			Selection selection = Addin.app.ActiveWindow.Selection;
			if (selection.Type != PpSelectionType.ppSelectionShapes)
			{
				MessageBox.Show("请选择对象，且第一个对象为矢量形状或者一个组合，其他的形状将沿着第一个形状的线条均匀分布");
				return;
			}
			ShapeRange sr = selection.ShapeRange;
			if (selection.HasChildShapeRange) sr = selection.ChildShapeRange;

			// The first selected shape is the path and every later one is placed on it. When the
			// path is a group, its line, autoshape and freeform members share the other shapes
			// between them.
			Shape pathShape = sr[1];
			if (!(pathShape.Type == MsoShapeType.msoFreeform ||
				pathShape.Type == MsoShapeType.msoLine ||
				pathShape.Type == MsoShapeType.msoAutoShape ||
				pathShape.Type == MsoShapeType.msoGroup))
			{
				MessageBox.Show("要求选择的第一个对象为矢量形状或者一个组合，其他的形状将沿着第一个形状的线条均匀分布");
				return;
			}

			if (pathShape.Type != MsoShapeType.msoGroup)
			{
				List<Shape> shapes = new List<Shape>();
				for (int i = 2; i <= sr.Count; i++)
				{
					shapes.Add(sr[i]);
				}
				UniformlyDistribution(pathShape, shapes, autoRotate, center);
			}
			else//选中的第一个对象是组合
			{
				List<Shape> pathShapes = new List<Shape>();
				List<Shape> shapes = new List<Shape>();
				foreach (Shape s in pathShape.GroupItems)
				{
					if (s.Type == MsoShapeType.msoLine ||
						s.Type == MsoShapeType.msoAutoShape ||
						s.Type == MsoShapeType.msoFreeform)
					{
						pathShapes.Add(s);
					}
				}
				for (int i = 2; i <= sr.Count; i++)
					shapes.Add(sr[i]);

				int count = pathShapes.Count;//剖面上的矢量线条数量
				double[] len = new double[count];//记录每根线条长度的数组
				double totalLen = 0;

				for (int i = 0; i < count; i++)//求轨道上每段线条的长度
				{
					len[i] = pathShapes[i].Line.Length();
					totalLen += len[i];
				}

				int subCount = 0;//统计已分配的形状的数量
				for (int i = 0; i < pathShapes.Count; i++)
				{
					// Each path member gets shapes in proportion to its length, rounded to the
					// nearest count and capped by what is left. The last member takes the
					// remainder, so the counts add up to the number of shapes. With lengths 300
					// and 100 and 5 shapes, the first gets min((int)(0.75 × 5 + 0.5), 5) = 4 and
					// the last gets 1.
					int curCount = Math.Min((int)((len[i] / totalLen) * shapes.Count + 0.5), shapes.Count - subCount);//计算当前那根线条上所能分配的形状的数量
					if (i == pathShapes.Count - 1)//如果是最后一根线条
					{
						curCount = shapes.Count - subCount;
					}
					List<Shape> list = new List<Shape>();
					// Shapes are handed out in selection order, so consecutive selections land on
					// the same member.
					for (int j = subCount; j < subCount + curCount; j++) list.Add(shapes[j]);
					UniformlyDistribution(pathShapes[i], list, autoRotate, center);
					subCount += curCount;
				}
			}
			// The path shape is selected again once all moves are done.
			pathShape.Select();
		}
		/// <summary>
		/// 将指定的形状均匀排列到指定的路径上
		/// </summary>
		/// <param name="pathShape">用做路径的形状，直线、折线或者曲线</param>
		/// <param name="shapes">需要均匀分布的形状列表</param>
		private static void UniformlyDistribution(Shape pathShape, List<Shape> shapes, bool autoRotate, string center)
		{
			int iShape = 0;//用于已分配形状的计数
			int shapeCount = shapes.Count;//需要均分的形状数量
			// With nothing to place, the path is left untouched, including the autoshape node edit
			// below.
			if (shapeCount == 0) return;

			if (pathShape.Type == MsoShapeType.msoLine)//当点1为直线时
			{
				// GetMsoLinePoints gives the two end points as rows of [x, y], and the shapes are
				// spaced along the straight segment between them.
				float[,] linePoints = pathShape.GetMsoLinePoints();
				float x = linePoints[0, 0];
				float y = linePoints[0, 1];
				float x2 = linePoints[1, 0];
				float y2 = linePoints[1, 1];

				// Dividing by count - 1 places the first and last shapes on the two end points.
				// With exactly one shape it goes on the start point.
				float deltaX = (x2 - x) / Math.Max(shapeCount - 1, 1);
				float deltaY = (y2 - y) / Math.Max(shapeCount - 1, 1);

				// In "center" mode the centre of each shape sits on the point, and in "lefttop"
				// mode its top-left corner does. Any other value leaves positions as they were but
				// still applies rotation.
				if (center == "center")
				{
					for (int i = 0; i < shapeCount; i++)
					{
						shapes[i].Left = x + deltaX * i - shapes[i].Width / 2;
						shapes[i].Top = y + deltaY * i - shapes[i].Height / 2;
					}
				}
				else if (center == "lefttop")
				{
					for (int i = 0; i < shapeCount; i++)
					{
						shapes[i].Left = x + deltaX * i;
						shapes[i].Top = y + deltaY * i;
					}

				}
				// The line's angle is added to each shape's existing rotation rather than
				// replacing it.
				if (autoRotate) shapes.ForEach(s => s.Rotation += (float)YHMath.Angle(x, y, x2, y2));
			}
			else//点1不是直线，是曲线
			{
				if (pathShape.Type == MsoShapeType.msoAutoShape)
				{
					// A node is inserted after node 1 and then deleted, being node 2 after the
					// insert. The outline's points stay as they were, and the autoshape has been
					// edited through its Nodes collection before the node walk below.
					pathShape.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0, 0, 0);
					pathShape.Nodes.Delete(2);
				}

				float startX = 0;
				float startY = 0;
				float endX = 0;
				float endY = 0;

				float controX = startX;
				float controY = startY;
				float controX2 = startX;
				float controY2 = startY;


				double t = 0;
				double y = 0;

				double dblAngle = 0;
				double curLength = 0;//记录当前总的线条长度，用于分配形状
				double averLen = 0;

				// The distance between the first and last nodes tells an open path from a closed
				// one.
				float[,] firstPoints = pathShape.Nodes[1].Points as float[,];
				float[,] lastPoints = pathShape.Nodes[pathShape.Nodes.Count].Points as float[,];
				double lineLen = YHMath.Distance(firstPoints[1, 1], firstPoints[1, 2], lastPoints[1, 1], lastPoints[1, 2]);
				double totalLen = MyMethod.GetCurvelineLength(pathShape);
				// An open path (end points more than 0.5 apart) divides its length into shapeCount
				// - 1 steps, so shapes sit on both ends. A closed path uses shapeCount steps, so
				// the last shape does not land on the first. With a length of 400 and 5 shapes,
				// the step is 100 when open and 80 when closed.
				double step = lineLen > 0.5 ? totalLen / (shapeCount - 1) : totalLen / shapeCount; ;

				// curLength and averLen carry on across segments, so spacing is measured along the
				// whole path, not per segment.
				for (int i = 1; i < pathShape.Nodes.Count; i++)
				{
					// A line segment is turned into a cubic with controls at one third and two
					// thirds of the way. The same Bezier formula below then traces it as a
					// straight line at even speed.
					if (pathShape.Nodes[i + 1].SegmentType == MsoSegmentType.msoSegmentLine)
					{
						PpSegmentLine.Points(pathShape, i, ref startX, ref startY, ref endX, ref endY);
						controX = startX + (endX - startX) / 3;
						controY = startY + (endY - startY) / 3;
						controX2 = startX + (endX - startX) / 3 * 2;
						controY2 = startY + (endY - startY) / 3 * 2;
					}
					else
					{
						PpBezierCurve.Points(pathShape, i, ref startX, ref startY, ref controX, ref controY, ref controX2, ref controY2, ref endX, ref endY);
						// A curve covers three nodes. With the loop's own increment, i moves on to
						// the curve's end node.
						i = i + 2;

					}

					float previousX = startX;
					float previousY = startY;

					const double dt = 0.001;    // 每个细分划段的长度，dt越小，计算结果越精确
					t = dt;
					while (t <= 1)
					{
						// 用三次贝赛尔曲线的公式直接计算
						double x = startX * Math.Pow((1 - t), 3) +
							3 * controX * t * Math.Pow((1 - t), 2) +
							3 * controX2 * t * t * (1 - t) + endX * t * t * t;
						y = startY * Math.Pow((1 - t), 3) +
							3 * controY * t * Math.Pow((1 - t), 2) +
							3 * controY2 * t * t * (1 - t) + endY * t * t * t;

						//上面的方法相当于把曲线首尾相连的拆分成n段小细线，并用这些小细线的累加和
						//来求得整个曲线的长度。
						//这个方法求得的曲线长度虽然不是精确的值，但是它是一个可以用来逼近的近似值，当份数
						//越来越多时，小线段越来越细，因而这个近似值也就越来越逼近真实值。下面的代码也是类似
						//的原理。
						curLength += Math.Sqrt(Math.Pow(x - previousX, 2) + Math.Pow(y - previousY, 2));
						// A shape is placed once the walked length reaches the next target
						// averLen, with a small tolerance for rounding. The first target is 0, so
						// the first shape goes at the first sample. The looser 0.001 tolerance
						// lets the last shape land when floating error leaves the sum just short
						// of its target.
						if (curLength > averLen || (Math.Abs(curLength - averLen) < 0.000001) || ((iShape == shapes.Count - 1) && (Math.Abs(curLength - averLen) < 0.001)))
						{
							switch (center)
							{
								case "center":
									// For the first shape the previous sample is used, which on
									// the first step is the segment start, so that shape sits on
									// the path's start point.
									if (iShape == 0)
									{
										shapes[iShape].Left = previousX - shapes[iShape].Width / 2;
										shapes[iShape].Top = previousY - shapes[iShape].Height / 2;
									}
									else
									{
										shapes[iShape].Left = (float)x - shapes[iShape].Width / 2;
										shapes[iShape].Top = (float)y - shapes[iShape].Height / 2;
									}
									break;
								case "lefttop":
									shapes[iShape].Left = previousX;
									shapes[iShape].Top = previousY;
									break;
							}
							if (autoRotate)
							{
								// Rotation follows the direction of the last sampled step and is
								// added to the shape's current rotation.
								dblAngle = YHMath.Angle(previousX, previousY, (float)x, (float)y);
								shapes[iShape].Rotation += (float)dblAngle;
							}

							iShape++;
							// The next target lies iShape steps along the path. Once every shape
							// is placed, the walk stops early.
							averLen = iShape * step;
							if (iShape == shapes.Count)
							{
								return;
							}
						}
						previousX = (float)x;
						previousY = (float)y;
						// 下面的代码是为了解决，当步数无法被dt=0.001整除时，最后一个步长无法形成整体，所以
						//将t为0.999以后的数值强制为1。
						t = Math.Abs(t + dt - 1) < 0.00001 ? 1 : t + dt;
					}
				}
			}
		}


		/// <summary>
		/// 折线优化删除线
		/// </summary>
		/// <param name="shape"></param>
		/// <param name="accuracy"></param>
		/// <returns></returns>
		public static Shape DeleteNodesOnSameStraightLine(Shape shape, double accuracy, bool distanceOption = false,
			double distance2 = 10, double accuracy2 = 10, string angleOption = "corner")
		{
			// Only freeforms and autoshapes are handled; anything else returns null and nothing is
			// created.
			Shape returnShape = null;
			if (!(shape.Type == MsoShapeType.msoFreeform ||
				shape.Type == MsoShapeType.msoAutoShape)) return returnShape;
			if (shape.Type == MsoShapeType.msoAutoShape) shape.ConvertToFreeform(true);
			int count = shape.Nodes.Count;

			// A new freeform is built on the active slide, starting at node 1, and the source
			// shape is left in place.
			Slide slide = Addin.app.ActiveWindow.View.Slide as Slide;
			float[,] pointF = shape.Nodes[1].Points as float[,];
			FreeformBuilder freeformBuilder = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner,
				pointF[1, 1], pointF[1, 2]);

			float startX = 0;
			float startY = 0;
			float endX = 0;
			float endY = 0;

			float controX = startX;
			float controY = startY;
			float controX2 = startX;
			float controY2 = startY;

			double previousAngle = 0;
			double curAngle = 0;
			double detlaAngle = 0;

			int nodeIndex = 0;
			for (int i = 1; i < count; i++)
			{
				if (shape.Nodes[i + 1].SegmentType == MsoSegmentType.msoSegmentLine)
				{
					PpSegmentLine.Points(shape, i, ref startX, ref startY, ref endX, ref endY);

					// previousAngle is the direction of the first segment of a run and is not
					// updated while merging. Every following segment is therefore compared with
					// that first direction, and a slow bend stops merging once it drifts past the
					// limit.
					previousAngle = YHMath.Angle(startX, startY, endX, endY);

					nodeIndex = i + 1;
					if (nodeIndex < count)
					{
						while (shape.Nodes[nodeIndex + 1].SegmentType == MsoSegmentType.msoSegmentLine)
						{
							float cX, cY, cX2, cY2;
							cX = cY = cX2 = cY2 = 0;
							PpSegmentLine.Points(shape, nodeIndex, ref cX, ref cY, ref cX2, ref cY2);

							curAngle = YHMath.Angle(cX, cY, cX2, cY2);

							detlaAngle = Math.Abs(curAngle - previousAngle);
							// Angle differences are folded into the range 0 to 180, so directions
							// of 350 and 5 degrees differ by 15, not 345.
							if (detlaAngle > 180) detlaAngle = 360 - detlaAngle;
							// deviation compares the first segment's direction with the chord from
							// the run start to the candidate end. With angleOption "corner" it is
							// replaced by the turn angle itself.
							double deviation = Math.Abs(previousAngle - YHMath.Angle(startX, startY, cX2, cY2));

							if (angleOption == "corner") deviation = detlaAngle;

							// A segment is merged when its turn is below accuracy, or, with
							// distanceOption, when the run is still shorter than distance2 and the
							// deviation is below accuracy2. For example, with accuracy 5 and a
							// first segment at 0 degrees, following segments at 3 and 4 degrees
							// are merged and one at 8 ends the run.
							if (detlaAngle < accuracy || (distanceOption && YHMath.Distance(startX, startY, cX2, cY2) < distance2 && deviation < accuracy2))
							{
								endX = cX2;
								endY = cY2;
								// Merging moves the outer index to the merged node, so those nodes
								// are not visited again. Reaching the last node ends the run.
								i = nodeIndex;
								nodeIndex = nodeIndex + 1;
								if (nodeIndex == count)
								{
									break;
								}
							}
							else
							{
								break;
							}
						}
					}
					// One line node is written per run, at the end of its last merged segment.
					freeformBuilder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, endX, endY);
				}
				else if (shape.Nodes[i + 1].SegmentType == MsoSegmentType.msoSegmentCurve)
				{
					// The four point pairs go to AddNodes in the same positional order as
					// PpBezierCurve.Points fills them, so the curve is copied as read. i += 2
					// together with the loop increment moves past its three nodes.
					PpBezierCurve.Points(shape, i, ref startX, ref startY, ref endX, ref endY, ref controX, ref controY,
						ref controX2, ref controY2);
					freeformBuilder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, endX, endY,
						controX, controY, controX2, controY2);
					i += 2;
				}
			}
			returnShape = freeformBuilder.ConvertToShape();
			// The source's formatting is copied onto the new shape.
			shape.PickUp();
			returnShape.Apply();

			// When the source has animations, they are copied as well. Each copied effect is then
			// moved right after the source effect at the same index, working from the last effect
			// to the first. This relies on srcEffects having at least as many entries as
			// dstEffects.
			if (Judge.IsShpHasEff(shape))
			{
				shape.PickupAnimation();
				returnShape.ApplyAnimation();
				List<Effect> srcEffects = MyMethod.GetShapeEffects(shape);
				List<Effect> dstEffects = MyMethod.GetShapeEffects(returnShape);
				for(int i= dstEffects.Count-1; i >=0;i--)
				{
					dstEffects[i].MoveAfter(srcEffects[i]);
				}
			}
			return returnShape;
		}

		/// <summary>
		/// 合并多个幻灯片为长图
		/// </summary>
		/// <param name="presentation">要合并的幻灯片所属的演示文稿</param>
		/// <param name="slides">需要合并的幻灯片</param>
		/// <returns>合并完成的图片的路径</returns>
		public static string ExportLongPictureBySlides(Presentation presentation, List<Slide> slides)
		{
			// The presentation name, without its extension, and a timestamp name both the
			// temporary folder for the slide images and the final file.
			string name = presentation.Name;
			int dotIndex = name.LastIndexOf('.');
			if (dotIndex != -1)
			{
				name = name.Substring(0, dotIndex);
			}
			string nowStr = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
			string folder = LPath.SubAppFolder(@"cache\longImage");
			string path = Path.Combine(folder, name + " 长图 " + nowStr);
			Directory.CreateDirectory(path);
			int width = CustomSettings.Default.LongImageWidth;
			// Slide images are written in slide order under names from MyMethod.GetOrderNum, then
			// merged at the width set in CustomSettings.
			string[] orderNums = MyMethod.GetOrderNum(slides.Count);
			string[] imgFiles = new string[slides.Count];
			for (int i = 0; i < slides.Count; i++)
			{
				imgFiles[i] = Path.Combine(path, orderNums[i] + ".jpg");
				slides[i].ExportSlide(imgFiles[i], ".jpg");
			}
			System.Drawing.Image img = JoinImages.Merge(imgFiles, width);
			// The per-slide images are removed after merging. Directory.Delete is non-recursive
			// and needs the folder to be empty, which the file deletes before it provide.
			foreach (var item in imgFiles) File.Delete(item);
			Directory.Delete(path);
			string imgFileName = string.Format("{0} 长图 {1}.jpg", name, nowStr);
			string imgFile = Path.Combine(folder, imgFileName);
			// The result is saved as JPEG in the cache folder that held the removed temporary
			// folder, and its path is returned.
			img.Save(imgFile, System.Drawing.Imaging.ImageFormat.Jpeg);
			img.Dispose();
			return imgFile;
		}

		/// <summary>
		/// 根据PowerPoint2013及其以上版本提供的Copy、Paste函数，利用XML以合并多个形状
		/// </summary>
		/// <param name="slide">幻灯片</param>
		/// <param name="shapes">形状列表</param>
		/// <param name="deleteSource">是否删除原始形状</param>
		/// <returns>合并得到的矢量形状</returns>
		public static Shape MergeShapesByXml(Slide slide, List<Shape> shapes, bool deleteSource = false)
		{
			// PowerPoint versions below 15 return null without changing anything.
			if (MyAssembly.PowerPointVersion() < 15) return null;
			List<List<PpShapeNode>> nodesList = new List<List<PpShapeNode>>();
			Shape shape = null;
			foreach (Shape s in shapes)
			{
				// Shapes other than freeforms, autoshapes and lines are skipped. Arc autoshapes
				// are read through GetShapePathFromMsoArc, and every other accepted shape through
				// PpXml.GetShapeNodes.
				if (!(s.Type == MsoShapeType.msoFreeform ||
					s.Type == MsoShapeType.msoAutoShape ||
					s.Type == MsoShapeType.msoLine)) continue;
				List<PpShapeNode> nodes = null;
				if (s.Type == MsoShapeType.msoAutoShape && s.AutoShapeType == MsoAutoShapeType.msoShapeArc)
					nodes = GetShapePathFromMsoArc(s).Nodes;
				else
					nodes = PpXml.GetShapeNodes(s);
				nodesList.Add(nodes);
			}
			if (nodesList.Count != 0)
			{
				shape = MergeShapesByXml(slide, nodesList);
			}
			// With no accepted shape or no merged result, nothing is formatted or deleted.
			if (shape == null) return null;
			// Formatting comes from the first shape in the list, whether or not it was accepted.
			// The sources are deleted, starting from the end, only when deleteSource is set.
			shapes[0].PickUp();
			shape.Apply();

			if (deleteSource) for (int i = shapes.Count - 1; i >= 0; i--) shapes[i].Delete();
			return shape;
		}

		/// <summary>
		/// 根据PowerPoint2013及其以上版本提供的Copy、Paste函数，利用XML以合并多个形状
		/// </summary>
		/// <param name="slide">幻灯片</param>
		/// <param name="nodesList">节点列表（由节点列表构成的列表）</param>
		/// <returns>合并得到的矢量形状</returns>
		public static Shape MergeShapesByXml(Slide slide, List<List<PpShapeNode>> nodesList)
		{
			// The bounding box is taken from the non-control nodes only, and its corner becomes
			// the origin of the new path. At least one such node is needed, because Min and Max
			// throw on an empty sequence.
			List<PpShapeNode> nonControlNodes = new List<PpShapeNode>();
			foreach (List<PpShapeNode> list in nodesList)
			{
				list.ForEach(n =>
				 {
					 if (n.SegmentType != PpSegmentType.Control) nonControlNodes.Add(n);
				 });
			}
			float minX = nonControlNodes.Select(n => n.X).Min();
			float minY = nonControlNodes.Select(n => n.Y).Min();
			float maxX = nonControlNodes.Select(n => n.X).Max();
			float maxY = nonControlNodes.Select(n => n.Y).Max();

			float width = maxX - minX;
			float height = maxY - minY;
			// A temporary rectangle supplies the shape XML to rewrite. Inserting and then deleting
			// a node gives it a node-based outline, whose path element is replaced below.
			Shape shape = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 0, 0, 100, 100);
			shape.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0);
			shape.Nodes.Delete(2);

			// Width and height are converted to EMU. At 72 points and 914400 EMU per inch, 1 point
			// is 12700 EMU, so a 100-point width becomes 1,270,000.
			int cx = (int)(width / 72 * 914400);
			int cy = (int)(height / 72 * 914400);

			XDocument doc = PpXml.GetShapeXDocument(shape, true);
			// Guides and connection sites are emptied, and the rectangle word in the shape's name
			// is replaced with the custom-shape word.
			doc.Descendants().Where(n => n.Name.LocalName == "gdLst").ToList()[0].Elements().Remove();
			doc.Descendants().Where(n => n.Name.LocalName == "cxnLst").ToList()[0].Elements().Remove();

			XElement sp = doc.Descendants().Where(n => n.Name.LocalName == "sp").ToList()[0];
			XElement nvSpPr = sp.Descendants().Where(n => n.Name.LocalName == "nvSpPr").ToList()[0];
			XElement cNvPr = nvSpPr.Descendants().Where(n => n.Name.LocalName == "cNvPr").ToList()[0];
			cNvPr.Attribute("name").SetValue(cNvPr.Attribute("name").Value.Replace("矩形", "自定义形状"));

			XElement path = doc.Descendants().Where(n => n.Name.LocalName == "path").ToList()[0];
			path.Elements().Remove();

			// Every ext under the shape gets the new cx and cy, and the path's w and h get the
			// same values. Path coordinates therefore map one to one onto the shape's size in EMU.
			sp.Descendants().Where(n => n.Name.LocalName == "ext").ToList().ForEach(n =>
			  {
				  foreach (var att in n.Attributes())
				  {
					  if (att.Name == "cx") att.Value = cx.ToString();
					  else if (att.Name == "cy") att.Value = cy.ToString();
				  }
			  });

			path.Attributes().Where(n => n.Name.LocalName == "w").ToList()[0].Value = cx.ToString();
			path.Attributes().Where(n => n.Name.LocalName == "h").ToList()[0].Value = cy.ToString();


			XNamespace ns = PpXml.XNamespaceA;

			string strX = "";
			string strY = "";
			foreach (List<PpShapeNode> nodes in nodesList)
			{

				for (int i = 0; i < nodes.Count; i++)
				{
					PpShapeNode node = nodes[i];
					// Each node is written relative to (minX, minY), in EMU.
					strX = ((int)(12700 * (node.X - minX))).ToString();
					strY = ((int)(12700 * (node.Y - minY))).ToString();
					switch (node.SegmentType)
					{
						case PpSegmentType.MoveTo:
							XElement MoveToEle = new XElement(ns + "moveTo");
							XElement pt1 = new XElement(ns + "pt");
							pt1.Add(new XAttribute("x", strX));
							pt1.Add(new XAttribute("y", strY));
							MoveToEle.Add(pt1);
							path.Add(MoveToEle);
							break;
						case PpSegmentType.Line:
						case PpSegmentType.End:
						case PpSegmentType.Close:
							XElement LnToEle = new XElement(ns + "lnTo");
							XElement pt2 = new XElement(ns + "pt");
							pt2.Add(new XAttribute("x", strX));
							pt2.Add(new XAttribute("y", strY));
							LnToEle.Add(pt2);
							path.Add(LnToEle);
							break;
						case PpSegmentType.Control:
							// A Control node starts a cubic: it and the next two nodes (the second
							// control and the end point) form one cubicBezTo, and i is advanced
							// past them.
							XElement cubicBenToEle = new XElement(ns + "cubicBezTo");

							XElement _pt1 = new XElement(ns + "pt");
							_pt1.Add(new XAttribute("x", strX));
							_pt1.Add(new XAttribute("y", strY));
							cubicBenToEle.Add(_pt1);

							i = i + 1;
							strX = ((int)(12700 * (nodes[i].X - minX))).ToString();
							strY = ((int)(12700 * (nodes[i].Y - minY))).ToString();
							XElement _pt2 = new XElement(ns + "pt");
							_pt2.Add(new XAttribute("x", strX));
							_pt2.Add(new XAttribute("y", strY));
							cubicBenToEle.Add(_pt2);

							i = i + 1;
							strX = ((int)(12700 * (nodes[i].X - minX))).ToString();
							strY = ((int)(12700 * (nodes[i].Y - minY))).ToString();
							XElement _pt3 = new XElement(ns + "pt");
							_pt3.Add(new XAttribute("x", strX));
							_pt3.Add(new XAttribute("y", strY));
							cubicBenToEle.Add(_pt3);

							path.Add(cubicBenToEle);
							break;
						// CurveCorner and the remaining kinds write nothing here. A CurveCorner
						// that follows two Control nodes has already been consumed by the Control
						// case.
						case PpSegmentType.CurveCorner:
							break;
						case PpSegmentType.Weight:
							break;
						case PpSegmentType.Area:
							break;
						case PpSegmentType.Ellipse:
							break;
						case PpSegmentType.Arc:
							break;
					}
					// This checks nodes[i] after any advance, so a Close on a curve's end point
					// also closes the path. Close nodes have also been written as lnTo above.
					if (nodes[i].SegmentType == PpSegmentType.Close)
					{
						XElement close = new XElement(ns + "close");
						path.Add(close);
					}
				}
			}

			// The new XML replaces the shape entry in the package copied to the clipboard. The
			// edited package is put back, and pasting it yields the finished shape in place of the
			// deleted rectangle.
			MemoryStream xmlStream = new MemoryStream();
			doc.Save(xmlStream);
			xmlStream.Flush();
			xmlStream.Seek(0, SeekOrigin.Begin);

			shape.Copy();
			PpXml.GetClipboard();
			MemoryStream  back = Clipboard.GetData(PpXml.ShapeClipboardFormat) as MemoryStream;
			back.Seek(0, SeekOrigin.Begin);

			ZipFile zipFile = ZipFile.Read(back);
			zipFile.UpdateEntry(PpXml.ShapeFilename, xmlStream);

			MemoryStream msPaste = new MemoryStream();
			zipFile.Save(msPaste);
			PpXml.ClearClipboard();
			Clipboard.SetData(PpXml.ShapeClipboardFormat, msPaste);

			back.Dispose();
			xmlStream.Dispose();
			msPaste.Dispose();

			shape.Delete();
			shape = slide.Shapes.Paste()[1];
			// The pasted shape is moved so that its top-left corner is the bounding box origin,
			// matching the offsets written into the path.
			shape.Left = minX;
			shape.Top = minY;
			return shape;
		}

		/// <summary>
		/// 根据PowerPoint2013及其以上版本提供的Copy、Paste函数，利用XML以合并多个形状
		/// </summary>
		/// <param name="slide">幻灯片</param>
		/// <param name="pathes">形状路径集合</param>
		/// <returns>合并得到的矢量形状</returns>
		public static Shape MergeShapesByPath(Slide slide, List<PpShapePath> pathes)
		{
			// Each path's node list is passed on unchanged and in order to the node-list overload.
			List<List<PpShapeNode>> nodesLst = new List<List<PpShapeNode>>();
			pathes.ForEach(path => { nodesLst.Add(path.Nodes); });
			return MergeShapesByXml(slide, nodesLst);
		}

		/// <summary>
		/// 将指定形状集合的填充色都设置为线条色，填充色设置为无
		/// </summary>
		/// <param name="shapes"></param>
		public static void GetLineStyleShape(List<Shape> shapes,
			MsoLineCapStyle capStyle,
			MsoLineJoinStyle joinStyle)
		{
			Slide slide = Addin.app.ActiveWindow.View.Slide as Slide;
			// The shapes are selected together, since Select with msoFalse adds to the selection,
			// and copied. The clipboard then holds one package with the XML of all of them.
			shapes[0].Select();
			for (int i = 1; i < shapes.Count; i++) shapes[i].Select(MsoTriState.msoFalse);
			List<Shape> newShapes = new List<Shape>();

			Selection selection = Addin.app.ActiveWindow.Selection;
			selection.Copy();
			Clipboard.Clear();
			selection.Copy();

			// Groups are replaced in place by their members, as the copied XML and the pasted
			// shapes list them. Walking backwards means the inserted members are not visited again.
			for (int i = shapes.Count - 1; i >= 0; i--)
			{
				if (shapes[i].Type == MsoShapeType.msoGroup)
				{
					int at = i;
					foreach (Shape s in shapes[i].GroupItems)
					{
						shapes.Insert(++at, s);
					}
					shapes.RemoveAt(i);
				}
			}
			string capStyleStr = "";
			string joinStyleStr = "";
			switch (capStyle)
			{
				// API cap and join values are mapped to their DrawingML ln names. An unlisted cap
				// gives an empty value, and an unlisted join falls back to miter.
				case MsoLineCapStyle.msoLineCapFlat: capStyleStr = "flat"; break;
				case MsoLineCapStyle.msoLineCapRound: capStyleStr = "rnd"; break;
				case MsoLineCapStyle.msoLineCapSquare: capStyleStr = "sq"; break;
			}
			switch (joinStyle)
			{
				case MsoLineJoinStyle.msoLineJoinBevel: joinStyleStr = "bevel"; break;
				case MsoLineJoinStyle.msoLineJoinMiter: joinStyleStr = "miter"; break;
				case MsoLineJoinStyle.msoLineJoinRound: joinStyleStr = "round"; break;
				default: joinStyleStr = "miter"; break;
			}

			MemoryStream backup = new MemoryStream();
			MemoryStream memoryStream = new MemoryStream();
			MemoryStream xmlStream = new MemoryStream();
			MemoryStream stream = new MemoryStream();
			try
			{
				// The copied package is unzipped from the clipboard stream and its shape XML
				// loaded. Each sp element is matched by position with the expanded shapes list.
				backup = Clipboard.GetData(PpXml.ShapeClipboardFormat) as MemoryStream;
				backup.Seek(0, SeekOrigin.Begin);
				ZipFile zip = ZipFile.Read(backup);
				ZipEntry shapeXml = zip[PpXml.ShapeFilename];
				shapeXml.Extract(memoryStream);
				memoryStream.Seek(0, SeekOrigin.Begin);

				XNamespace ns = PpXml.XNamespaceA;
				XDocument doc = XDocument.Load(memoryStream);
				List<XElement> list = doc.Descendants().Where(e => e.Name.LocalName == "sp").ToList();
				for (int i = 0; i < list.Count; i++)
				{
					XElement element = list[i];
					XElement spPr = element.Descendants().Where(e => e.Name.LocalName == "spPr").ToList()[0];
					IEnumerable<XElement> lnEles = spPr.Elements().Where(e => e.Name.LocalName == "ln");
					//lnEle为空时，创建线条元素，比如图片就不设置线条
					XElement lnEle = lnEles.Count() == 0 ? new XElement(ns + "ln") : lnEles.ToList()[0];
					//线条粗细从Api层面获取
					IEnumerable<XAttribute> wAtts = lnEle.Attributes().Where(att => att.Name.LocalName == "w");
					if (wAtts.Count() == 0)
					{
						// The width is converted to EMU by MyConvert.Float2EMU and set only when
						// the ln element has none.
						string strW = MyConvert.Float2EMU(shapes[i].Line.Weight);
						lnEle.Add(new XAttribute("w", strW));
					}

					IEnumerable<XAttribute> atts = lnEle.Attributes().Where(att => att.Name.LocalName == "cap");
					if (atts.Count() == 0) lnEle.Add(new XAttribute("cap", capStyleStr));
					else atts.ToList()[0].Value = capStyleStr;
					// Any previous join element is removed, so only one join style is present. The
					// new one goes before the line ends, where the schema puts it; colour and dash stay.
					lnEle.Elements().Where(e => e.Name.LocalName == "round" || e.Name.LocalName == "bevel" || e.Name.LocalName == "miter").Remove();
					XElement endEle = lnEle.Elements().FirstOrDefault(e => e.Name.LocalName == "headEnd" || e.Name.LocalName == "tailEnd" || e.Name.LocalName == "extLst");
					if (endEle == null) lnEle.Add(new XElement(ns + joinStyleStr)); else endEle.AddBeforeSelf(new XElement(ns + joinStyleStr));

					// A newly created ln is attached to spPr only after its attributes and
					// children are set.
					if (lnEles.Count() == 0) spPr.Add(lnEle);
				}
				doc.Save(xmlStream);
				xmlStream.Flush();
				xmlStream.Seek(0, SeekOrigin.Begin);

				zip.UpdateEntry(PpXml.ShapeFilename, xmlStream);

				zip.Save(stream);
				stream.Flush();
				stream.Seek(0, SeekOrigin.Begin);
				Clipboard.SetData(PpXml.ShapeClipboardFormat, stream);

				// The edited package is pasted, and pasted groups are flattened the same way as
				// the shapes list. Each pasted copy's formatting is applied to the original at the
				// same position, so the originals keep their place and gain the new line settings.
				// The copies are then deleted.
				ShapeRange range = slide.Shapes.Paste();
				foreach (Shape shape in range)
				{
					if (shape.Type == MsoShapeType.msoGroup) { foreach (Shape item in shape.GroupItems) newShapes.Add(item); continue; }
					newShapes.Add(shape);
				}

				for (int i = 0; i < shapes.Count; i++)
				{
					newShapes[i].PickUp();
					shapes[i].Apply();
				}
				for (int i = 0; i < newShapes.Count; i++) newShapes[i].Delete();
			}
			finally
			{
				backup.Dispose();
				memoryStream.Dispose();
				xmlStream.Dispose();
				stream.Dispose();
			}
		}

		/// <summary>
		/// 获取弧形形状的路径
		/// </summary>
		/// <param name="msoArc">弧形</param>
		/// <returns>路径列表，每个路径由节点列表构成</returns>
		public static PpShapePath GetShapePathFromMsoArc(Shape msoArc)
		{
			// Only arc autoshapes are accepted; anything else throws. The arc is read through a
			// freeform twin, whose XML path elements and nodes are walked together, and the twin
			// is deleted even when reading fails.
			PpShapePath path = null;
			if (msoArc.Type != MsoShapeType.msoAutoShape) throw new Exception("传入的形状不是弧形");
			if (msoArc.AutoShapeType != MsoAutoShapeType.msoShapeArc) throw new Exception("传入的形状不是弧形");
			Shape twinShape = msoArc.ConvertToFreeform(false);
			try
			{
				XElement spEle = PpXml.SpXElement(twinShape);
				XElement pathLstEle = spEle.Descendants().Where(n => n.Name.LocalName == "pathLst").ToList()[0];
				List<XElement> pathEles = pathLstEle.Elements().Where(n => n.Name.LocalName == "path").ToList();

				// A filled arc reads its first path, while an unfilled arc reads its second
				// path.
				if (twinShape.Fill.Visible == MsoTriState.msoTrue)
					path = GetShapePathFromMsoArcFill(pathEles, twinShape);
				else
					path = GetShapePathFromMsoArcLine(pathEles, twinShape);
			}
			finally { twinShape.Delete(); }
			return path;
		}
		// 从填充的弧形中获取路径
		private static PpShapePath GetShapePathFromMsoArcFill(List<XElement> pathes, Shape msoArc)
		{
			// iNode follows the twin's 1-based node numbers while the first path's XML elements
			// are walked. moveTo and lnTo each use one node, and cubicBezTo uses three, stored as
			// Control, Control, CurveCorner.
			PpShapePath path = new PpShapePath(msoArc, 1);
			int iNode = 0;
			XElement pathEle = pathes[0];
			foreach (XElement node in pathEle.Elements())
			{
				iNode++;
				string name = node.Name.LocalName;
				if (name == "moveTo")
				{
					float[,] pts = msoArc.Nodes[iNode].Points as float[,];
					path.Add(new PpShapeNode(PpSegmentType.MoveTo, pts[1, 1], pts[1, 2]));
				}
				else if (name == "lnTo")
				{
					float[,] pts = msoArc.Nodes[iNode].Points as float[,];
					path.Add(new PpShapeNode(PpSegmentType.Line, pts[1, 1], pts[1, 2]));
				}
				else if (name == "cubicBezTo")
				{
					float[,] pts = msoArc.Nodes[iNode].Points as float[,];
					path.Add(new PpShapeNode(PpSegmentType.Control, pts[1, 1], pts[1, 2]));
					pts = msoArc.Nodes[iNode + 1].Points as float[,];
					path.Add(new PpShapeNode(PpSegmentType.Control, pts[1, 1], pts[1, 2]));
					pts = msoArc.Nodes[iNode + 2].Points as float[,];
					path.Add(new PpShapeNode(PpSegmentType.CurveCorner, pts[1, 1], pts[1, 2]));
					iNode += 2;
				}
				else if (name == "close")
				{
					// A close element has no node of its own. The counter therefore steps back,
					// and path entry iNode is marked Close instead of a node being added.
					iNode--;
					path[iNode].SegmentType = PpSegmentType.Close;
				}
			}
			return path;
		}
		// 从线条填充的弧形中获取路径
		private static PpShapePath GetShapePathFromMsoArcLine(List<XElement> pathes, Shape msoArc)
		{
			// The first path's elements only advance iNode past their nodes, so the second path's
			// elements line up with the twin's later nodes. pathes needs at least two entries.
			PpShapePath path = new PpShapePath(msoArc, 1);
			int iNode = 0;
			for (int i = 0; i <= 1; i++)
			{
				XElement pathEle = pathes[i];
				foreach (XElement node in pathEle.Elements())
				{
					string name = node.Name.LocalName;
					iNode++;
					if (i == 0)
					{
						if (name == "cubicBezTo") iNode += 2;
						else if (name == "close") iNode--;
					}
					else
					{
						if (name == "moveTo")
						{
							float[,] pts = msoArc.Nodes[iNode].Points as float[,];
							path.Add(new PpShapeNode(PpSegmentType.MoveTo, pts[1, 1], pts[1, 2]));
						}
						else if (name == "lnTo")
						{
							float[,] pts = msoArc.Nodes[iNode].Points as float[,];
							path.Add(new PpShapeNode(PpSegmentType.Line, pts[1, 1], pts[1, 2]));
						}
						else if (name == "cubicBezTo")
						{
							float[,] pts = msoArc.Nodes[iNode].Points as float[,];
							path.Add(new PpShapeNode(PpSegmentType.Control, pts[1, 1], pts[1, 2]));
							pts = msoArc.Nodes[iNode + 1].Points as float[,];
							path.Add(new PpShapeNode(PpSegmentType.Control, pts[1, 1], pts[1, 2]));
							pts = msoArc.Nodes[iNode + 2].Points as float[,];
							path.Add(new PpShapeNode(PpSegmentType.CurveCorner, pts[1, 1], pts[1, 2]));
							iNode += 2;
						}
						else if (name == "close")
						{
							iNode--;
							path[iNode].SegmentType = PpSegmentType.Close;
						}
					}
				}
			}
			return path;
		}

		/// <summary>
		/// 将折线傅里叶光滑
		/// </summary>
		/// <param name="shape">目标形状</param>
		/// <param name="smoothLevel">光滑度【0,1】为曲线，【1】为折线</param>
		public static void SmoothShape(Shape shape, double smoothLevel)
		{
			// 直线段转换为贝塞尔曲线，为折线傅里叶光滑做铺垫。
			float midLeft = shape.Left + shape.Width / 2;
			// The shape's centre, midLeft and midTop, is passed to every ShapeNodePoint call
			// below.
			float midTop = shape.Top + shape.Height / 2;

			float controX, controY, controX2, controY2;
			// Each line segment is changed to a curve. The change adds two control nodes, so i
			// skips over them.
			for (int i = 2; i <= shape.Nodes.Count; i++)
			{
				if (shape.Nodes[i].SegmentType == MsoSegmentType.msoSegmentLine)
				{
					shape.Nodes.SetSegmentType(i, MsoSegmentType.msoSegmentCurve);
					i = i + 2;
				}
			}
			controX = controY = controX2 = controY2 = 0;
			double angle1 = 0;
			float deltaX, deltaY;
			double length = 0;
			PointF p1, p2, p3, p4, p5;

			int index1 = 0;
			int index2 = 0;
			p2 = shape.ShapeNodePoint(2, midLeft, midTop);
			shape.Nodes.SetPosition(2, p2.X + 0.01f, p2.Y + 0.01f);
			// Each pass handles the vertex at index2 = i + 3, which lies between index1 and index2
			// + 3. i += 2 and the loop increment move three nodes per pass, one curve segment.
			for (int i = 1; i < shape.Nodes.Count; i++)
			{
				index1 = i;
				index2 = i + 3;
				// At the last segment, a closed outline (first and last nodes within 0.5) wraps
				// index2 to node 1, so the closing vertex is smoothed too. An open outline instead
				// sets its first and last handles from FouthPointInIsoTrapezium and stops.
				if (i == shape.Nodes.Count - 3)
				{
					p1 = shape.ShapeNodePoint(1, midLeft, midTop);
					p2 = shape.ShapeNodePoint(shape.Nodes.Count, midLeft, midTop);
					if (Math.Abs(p1.X - p2.X) < 0.5 && Math.Abs(p1.Y - p2.Y) < 0.5)
					{
						index2 = 1;
					}
					else
					{
						p1 = shape.ShapeNodePoint(1, midLeft, midTop);
						p2 = shape.ShapeNodePoint(4, midLeft, midTop);
						p3 = shape.ShapeNodePoint(3, midLeft, midTop);
						p4 = YHMath.FouthPointInIsoTrapezium(p1, p2, p3);

						shape.Nodes.SetPosition2(2, p4.X, p4.Y);

						p1 = shape.ShapeNodePoint(shape.Nodes.Count, midLeft, midTop);
						p2 = shape.ShapeNodePoint(shape.Nodes.Count - 3, midLeft, midTop);
						p3 = shape.ShapeNodePoint(shape.Nodes.Count - 2, midLeft, midTop);
						p4 = YHMath.FouthPointInIsoTrapezium(p1, p2, p3);

						shape.Nodes.SetPosition2(shape.Nodes.Count - 1, p4.X, p4.Y);

						break;
					}
				}
				p1 = shape.ShapeNodePoint(index1, midLeft, midTop);
				p2 = shape.ShapeNodePoint(index2, midLeft, midTop);
				p3 = shape.ShapeNodePoint(index2 + 3, midLeft, midTop);
				// The two thirds points make the handle direction parallel to p3 - p1, and the
				// handle length works out to |p3 - p1| × 0.276 × smoothLevel. With p1 (0, 0), p3
				// (120, 0) and smoothLevel 1, the delta is (40, 0) and the length is 40 / 2 × 3 ×
				// 0.552 = 33.12. A smoothLevel of 0 puts both handles on the vertex.
				controX = p2.X - (p2.X - p1.X) / 3.0f;
				controY = p2.Y - (p2.Y - p1.Y) / 3.0f;
				controX2 = p2.X + (p3.X - p2.X) / 3.0f;
				controY2 = p2.Y + (p3.Y - p2.Y) / 3.0f;
				deltaX = controX2 - controX;
				deltaY = controY2 - controY;
				length = Math.Sqrt(deltaX * deltaX + deltaY * deltaY) / 2 * 3 * 0.552 * smoothLevel;
				angle1 = YHMath.Angle(controX, controY, controX2, controY2);
				p4 = YHMath.GetPoint(p2.X, p2.Y, angle1 + 180, length);
				p5 = YHMath.GetPoint(p2.X, p2.Y, angle1, length);
				// p4 becomes the incoming control (node index1 + 2) and p5 the outgoing control
				// (node index2 + 1). Both lie on one line through the vertex, so the curve has no
				// corner there.
				shape.Nodes.SetPosition2(index1 + 2, p4.X, p4.Y);
				shape.Nodes.SetPosition2(index2 + 1, p5.X, p5.Y);
				i = i + 2;
			}

			p2 = shape.ShapeNodePoint(2, midLeft, midTop);
			shape.Nodes.SetPosition2(2, p2.X + 0.01f, p2.Y + 0.01f);
		}

		/// <summary>
		/// 一个点转圆角
		/// </summary>
		/// <param name="slide"></param>
		/// <param name="vecShape"></param>
		/// <param name="radius"></param>
		/// <param name="nodeIndex"></param>
		/// <returns></returns>
		public static Shape RoundCorner(Slide slide, Shape vecShape, double radius, int nodeIndex = -1)
		{
			// A node is inserted after node 1 and then deleted as node 2, so an autoshape's
			// outline points stay unchanged while it is edited through Nodes before being read.
			if (vecShape.Type == MsoShapeType.msoAutoShape)
			{
				vecShape.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0);
				vecShape.Nodes.Delete(2);
			}
			ShapeNodes nodes = vecShape.Nodes;
			int count = vecShape.Nodes.Count;

			//求圆弧离顶点距离的值确定圆弧左边点的位置
			//根据线条方向排列顶点，求圆弧所需要插入的点
			double ACCURACY = 0.05;  //两点重合的允许差值

			bool shapeIsClose;
			float[,] pts = vecShape.Nodes[1].Points as float[,];
			float[,] pte = vecShape.Nodes[count].Points as float[,];
			// The outline counts as closed when its first and last nodes are within ACCURACY on
			// both axes.
			shapeIsClose = (Math.Abs(pts[1, 1] - pte[1, 1]) < ACCURACY) && (Math.Abs(pts[1, 2] - pte[1, 2]) < ACCURACY);

			float x, y, x1, y1, x2, y2;
			x = y = x1 = y1 = x2 = y2 = 0;
			Vector toPrevious, toNext;
			List<PointF> arcPoints = new List<PointF>();

			float x2_, y2_, controlX1, controlY1, controlX2, controlY2, x1_, y1_;
			x2_ = y2_ = controlX1 = controlY1 = controlX2 = controlY2 = x1_ = y1_ = 0;

			bool isSpecialCase;
			bool closingCornerRounded = false;


			// The new freeform starts at node 1. xOrigin and yOrigin track the builder's current
			// end point.
			FreeformBuilder freeformBuilder = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, pts[1, 1], pts[1, 2]);
			int cnt = 1;

			float xOrigin = pts[1, 1];
			float yOrigin = pts[1, 2];

			int index1 = 0;
			int index2 = 0;
			int index3 = 0;
			bool isLastSpecialCase = false;
			Shape newShape;
			for (int i = 1; i < count; i++)
			{
				index1 = i;
				index2 = i + 1;
				index3 = i + 2;
				// At the last segment, a closed outline wraps the third point to the start,
				// reading it from node 2 since node 1 repeats the last node. An open outline
				// appends its last node when that segment is a line and stops.
				if (i == nodes.Count - 1)
				{
					if (shapeIsClose)
					{
						index3 = 1;
						isLastSpecialCase = true;
					}
					else
					{
						if (nodes[nodes.Count].SegmentType == MsoSegmentType.msoSegmentLine)
						{
							float[,] endPts = vecShape.Nodes[count].Points as float[,];
							freeformBuilder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, endPts[1, 1], endPts[1, 2]);
						}
						break;
					}

				}
				// && binds tighter than ||. With nodeIndex -1, each vertex between two line
				// segments is rounded; otherwise only the vertex numbered nodeIndex is, whatever
				// its segment types.
				if (nodeIndex == -1 && nodes[index2].SegmentType == MsoSegmentType.msoSegmentLine
					&& nodes[index3].SegmentType == MsoSegmentType.msoSegmentLine
					|| (nodeIndex != -1 && nodeIndex == index2))
				{
					nodes[index1].PointF(ref x, ref y);
					nodes[index2].PointF(ref x1, ref y1);

					if (!isLastSpecialCase)
					{
						nodes[index3].PointF(ref x2, ref y2);
					}
					else
					{
						nodes[2].PointF(ref x2, ref y2);
					}


					double length1 = Math.Sqrt((x - x1) * (x - x1) + (y - y1) * (y - y1));
					double length2 = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
					// When a leg is shorter than ACCURACY the vertex is skipped, and nothing is
					// added to the builder for it.
					if (length1 < ACCURACY || length2 < ACCURACY) continue;

					toPrevious = new Vector(new PointF(x1, y1), new PointF(x, y));
					toNext = new Vector(new PointF(x1, y1), new PointF(x2, y2));


					// FindArcRelativePoints returns four points: the gap start on the incoming
					// leg, the two arc controls and the gap end on the outgoing leg.
					arcPoints = YHMath.FindArcRelativePoints(new PointF(x1, y1), toPrevious, toNext, radius);
					x2_ = arcPoints[0].X;//直线缺口开始点
					y2_ = arcPoints[0].Y;
					controlX1 = arcPoints[1].X;
					controlY1 = arcPoints[1].Y;
					controlX2 = arcPoints[2].X;
					controlY2 = arcPoints[2].Y;
					x1_ = arcPoints[3].X;  //直线缺口结束点
					y1_ = arcPoints[3].Y;

					// When the gap start is within 2 of the current end point, no connecting line
					// is added, only the arc.
					isSpecialCase = (Math.Abs(xOrigin - x2_) < 2) && (Math.Abs(yOrigin - y2_) < 2);
					if (isSpecialCase)
					{
						freeformBuilder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, controlX1, controlY1, controlX2, controlY2, x1_, y1_);
						cnt += 3;
					}
					else
					{
						freeformBuilder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, x2_, y2_);
						freeformBuilder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, controlX1, controlY1, controlX2, controlY2, x1_, y1_);
						cnt += 4;
					}
					xOrigin = x1_;
					yOrigin = y1_;

					if (isLastSpecialCase)
						closingCornerRounded = true;
				}
				else
				{
					// Unrounded segments are copied as they are: a line by its end node, and a
					// curve by its three nodes, which are then skipped.
					if (nodes[index2].SegmentType == MsoSegmentType.msoSegmentLine)
					{
						nodes[i + 1].PointF(ref x, ref y);
						freeformBuilder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, x, y);
					}
					else
					{
						nodes[i + 1].PointF(ref controlX1, ref controlY1);
						nodes[i + 2].PointF(ref controlX2, ref controlY2);
						nodes[i + 3].PointF(ref x, ref y);
						freeformBuilder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, controlX1, controlY1, controlX2, controlY2, x, y);
						i = i + 2;
					}
				}
			}

			newShape = freeformBuilder.ConvertToShape();
			// When the closing corner was rounded, node 1 is moved to the end of that arc, since
			// the outline no longer passes through the original start.
			if (closingCornerRounded)
			{
				newShape.Nodes.SetPosition(1, x1_, y1_);
			}
			return newShape;
		}

		/// <summary>
		/// 对指定的形状进行圆角处理，输出多个闭合形状
		/// </summary>
		/// <param name="slide"></param>
		/// <param name="vecShape"></param>
		/// <param name="radiusPt"></param>
		/// <returns></returns>
		public static List<Shape> RoundShapeCornerTest(Slide slide, Shape vecShape, double radiusPt)
		{
			if (vecShape.Type == MsoShapeType.msoAutoShape)
			{
				vecShape.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0);
				vecShape.Nodes.Delete(2);
			}

			// Each subpath is rounded separately through PpShapePath.RoundCorner and becomes its
			// own shape only when at least one corner was rounded. Other subpaths produce nothing,
			// and the source shape is not removed.
			PpShapePaths paths = new PpShapePaths(vecShape);
			List<Shape> retShapes = new List<Shape>();
			foreach (PpShapePath path in paths.Paths)
			{
				int roundedCorners = path.RoundCorner(radiusPt);
				if (roundedCorners > 0)
				{
					retShapes.Add(PpXml.ConvertToShape(path.Nodes, slide));
				}
			}

			return retShapes;
		}

		// 对形状路径中指定的节点应用指定的半径做圆角处理
		private static int RoundShapePathCorner(PpShapePath path, int nodeIndex, double radiusPt)
		{
			return -1;
		}
	}
}
