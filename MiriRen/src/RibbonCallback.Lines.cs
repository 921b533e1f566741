using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MiriRen.Core;
using MiriRen.UI;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using NetOffice.OfficeApi.Enums;
using WelteRo;

namespace MiriRen
{
	public partial class RibbonCallback
	{
		/// <summary>
		/// 按复杂度打断形状
		/// </summary>
		public void BreakLinesByComplex()
		{
			var selection = App.ActiveWindow.Selection;

			if(selection.Type != PpSelectionType.ppSelectionShapes) {
				MessageBox.Show("请选择矢量形状");
				return;
			}

			var copies = new List<Shape>();
			var selectedShapes = selection.ShapeRange;
			// Inside a group, ChildShapeRange holds the shapes actually selected rather than the
			// group.
			if(selection.HasChildShapeRange)
				selectedShapes = selection.ChildShapeRange;
			foreach(Shape item in selectedShapes) {
				if(item.Type == MsoShapeType.msoAutoShape ||
								item.Type == MsoShapeType.msoFreeform) {
					// A copy is taken so the original shape is never edited. The copy is moved
					// back onto the original because the pieces are drawn from its node
					// coordinates.
					var newShape = item.Duplicate()[1];
					newShape.Left = item.Left;
					newShape.Top = item.Top;
					if(newShape.Type == MsoShapeType.msoAutoShape) {
						newShape.ConvertToFreeform(true, false);
					}

					copies.Add(newShape);
				}
			}
			var slide = App.ActiveWindow.View.Slide as Slide;
			try {
				foreach(var copy in copies) {
					var segs = PpXml.MelviniaSegmentTypeList(copy);
					if(segs.Count > 0) {
						float startx = 0;
						float starty = 0;
						copy.Nodes[1].PointF(ref startx, ref starty);
						float x = 0;
						float y = 0;
						float p3x = 0;
						float p3y = 0;
						float p4x, p4y, c1x, c1y, c2x, c2y, p1x, p1y,p2x,p2y;
						p4x = p4y = c1x = c1y = c2x = c2y = p1x = p1y = p2x = p2y = p3x = p3y = 0;
						var freeformBuilder = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, startx, starty);
						var shapeList = new List<Shape>();
						for(int i = 2;i <= copy.Nodes.Count;i++) {
							if(segs[i] == PpSegmentType.MoveTo) {
								// A MoveTo straight after a Close needs nothing emitted, because
								// the closed piece was already converted. Otherwise the open piece
								// built so far is emitted before a new builder starts at the
								// MoveTo point.
								if(segs[i - 1] != PpSegmentType.Close) {
									var newShape = freeformBuilder.ConvertToShape();
									shapeList.Add(newShape);
								}
								copy.Nodes[i].PointF(ref startx, ref starty);
								freeformBuilder = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, startx, starty);
							} else if(segs[i] == PpSegmentType.Line || segs[i] == PpSegmentType.Close) {
								copy.Nodes[i].PointF(ref p4x, ref p4y);
								freeformBuilder.AddNodes(MsoSegmentType.msoSegmentLine,
									   MsoEditingType.msoEditingCorner, p4x, p4y);
								if(segs[i] == PpSegmentType.Close) {
									var newShape = freeformBuilder.ConvertToShape();
									newShape.Nodes[newShape.Nodes.Count].PointF(ref x, ref y);
									// If the piece's last node is more than 0.1 from the subpath
									// start, a line back to the start is appended. Insert at
									// Nodes.Count adds it after the last node.
									if(WelteRo.YHMath.Distance(startx,starty,x,y) > 0.1)
										newShape.Nodes.Insert(newShape.Nodes.Count, MsoSegmentType.msoSegmentLine,
											   MsoEditingType.msoEditingCorner, startx, starty);
									shapeList.Add(newShape);
								}
							} else if(segs[i] == PpSegmentType.Control) {
								PpBezierCurve.Points(copy, i - 1, ref p1x, ref p1y, ref c1x, ref c1y, ref c2x,
								ref c2y, ref p4x, ref p4y);
								freeformBuilder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner
									, c1x, c1y, c2x, c2y, p4x, p4y);
								i += 2; //跳过开始的moveto线型，控制点也不算在内
								if(i <= copy.Nodes.Count) {
									if(segs[i] == PpSegmentType.Close) {
										var newShape = freeformBuilder.ConvertToShape();
										newShape.Nodes[newShape.Nodes.Count].PointF(ref x, ref y);
										if(WelteRo.YHMath.Distance(startx, starty, x, y) > 0.1)
											newShape.Nodes.Insert(newShape.Nodes.Count, MsoSegmentType.msoSegmentLine,
												   MsoEditingType.msoEditingCorner, startx, starty);
										shapeList.Add(newShape);
									}
								}
							}
							// After a Close that is not the last node, a builder starts at the
							// Close point. A following MoveTo replaces it. On the last node, the
							// remaining open piece is finished with a line to that node and
							// emitted.
							if(i < copy.Nodes.Count) {
								if(segs[i] == PpSegmentType.Close) {
									copy.Nodes[i].PointF(ref x, ref y);
									freeformBuilder = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, x, y);
								}
							} else if(i == copy.Nodes.Count && segs[i] != PpSegmentType.Close) {
								copy.Nodes[copy.Nodes.Count].PointF(ref x, ref y);
								freeformBuilder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, x, y);
								shapeList.Add(freeformBuilder.ConvertToShape());
								break;
							}
						}

						for(int i = 0;i < shapeList.Count;i++) {
							var shape = shapeList[i];
							float sx = 0;
							float sy = 0;
							shape.Nodes[2].PointF(ref sx, ref sy);
							// The second node is shifted 0.001 in x. Each piece is then styled as
							// an unfilled, 0.5 pt dashed line in RGB(91, 155, 213).
							shape.Nodes.SetPosition(2, sx + 0.001f, sy);
							shape.Fill.Visible = MsoTriState.msoFalse;
							shape.Line.DashStyle = MsoLineDashStyle.msoLineDash;
							shape.Line.ForeColor.RGB = MyConvert.GetRGB(91, 155, 213);
							shape.Line.Weight = 0.5f;
						}
					}
				}
			} catch {
				for(int i = copies.Count - 1;i >= 0;i--) {
					copies[i].Delete();
				}
				return;
			}
			// The working copies are removed, which leaves only the dashed pieces and the
			// untouched originals.
			for(int i = copies.Count - 1;i >= 0;i--) {
				copies[i].Delete();
			}
		}
		/// <summary>
		/// 等分矢量形状
		/// </summary>
		public void SplitCurveEquality()
		{
			var activeSlide = App.ActiveWindow.View.Slide as Slide;
			var sources = new List<Shape>();
			var selection = App.ActiveWindow.Selection;
			if(selection.Type == PpSelectionType.ppSelectionShapes) {
				var selectedShapes = selection.ShapeRange;
				if(selection.HasChildShapeRange)
					selectedShapes = selection.ChildShapeRange;

				foreach(Shape shape in selectedShapes) {
					if(shape.Type == MsoShapeType.msoAutoShape) {
						// The node is added at (0, 0) and then removed at once, so the outline is
						// unchanged. Type is read again on the next line, so only shapes that now
						// report msoFreeform are kept.
						shape.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0);
						shape.Nodes.Delete(2);
					}
					if(shape.Type == MsoShapeType.msoFreeform) {
						sources.Add(shape);
					}
				}
			}
			if(sources.Count == 0) {
				MessageBox.Show("请选择矢量形状");
				return;
			}
			// When the setting is on, the dialog decides whether to go ahead. The count is read
			// from the settings afterwards, so a value the dialog changed there is used.
			if(CustomSettings.Default.SplitCurveShowForm) {
				var form = new FrmSplitLineEquality(sources);
				var result = form.ShowDialog();
				if(result == System.Windows.Forms.DialogResult.OK) {
					Addin.ribbon.InvalidateControl("btnSplitCurveEquality");
					SplitCurveEquality(sources, CustomSettings.Default.SplitLineEqualityCount);
					form.Close();
				}
			} else {
				try {
					SplitCurveEquality(sources, CustomSettings.Default.SplitLineEqualityCount);
				} catch(Exception ex) {
					MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace);
				}
			}
		}

		private void SplitCurveEquality(List<Shape> sources, int splitCount)
		{
			try {
				var activeSlide = App.ActiveWindow.View.Slide as Slide;
				var result = new List<Shape>();

				var breakPoints = new List<List<int>>();
				for(int i = 0;i < sources.Count;i++) {
					var source = sources[i];
					double length = source.Line.Length();

					// Worked example: a 300-long outline with splitCount 3 gives pieces of 100
					// each. thisLength restarts at 0 for every piece.
					double oneLength = length / splitCount;

					//记录形状挨个点
					var pointsList = new List<int>();

					int localStartIndex = 1;

					for(int n = 0;n < splitCount;n++) {
						double thisLength = 0;
						for(int foreachsegment = localStartIndex;foreachsegment < source.Nodes.Count;foreachsegment++) {
							if(source.Nodes[foreachsegment + 1].SegmentType == MsoSegmentType.msoSegmentLine) {
								localStartIndex = foreachsegment + 1;
								var segment = new PpSegmentLine(source, foreachsegment);
								// && binds tighter than ||, so this is an exact hit within 0.0001,
								// or a last segment that still falls short. The short case absorbs
								// rounding, so the final break always lands on the shape's last
								// node.
								if(Math.Abs(thisLength + segment.Length - oneLength) < 0.0001 || (thisLength + segment.Length) < oneLength && foreachsegment + 1 == source.Nodes.Count) {
									pointsList.Add(foreachsegment + 1);
									break;
								} else if((thisLength + segment.Length) > oneLength) {
									// This is the fraction of the segment still needed. For
									// example, 40 remaining on a segment of length 160 gives 0.25,
									// a point a quarter of the way along.
									var point = segment.Point(((oneLength - thisLength) / segment.Length));
									// Insert places the new node just after foreachsegment, at
									// index foreachsegment + 1. That index is recorded as the
									// break. localStartIndex was already set to the same index, so
									// the next piece starts from the inserted node.
									source.Nodes.Insert(foreachsegment, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, point.X, point.Y);
									pointsList.Add(foreachsegment + 1);

									break;
								} else if((thisLength + segment.Length) < oneLength) {
									thisLength += segment.Length;
								}

							} else {
								// A curve takes three nodes (two control points and its end
								// anchor), so the next search starts at the end anchor,
								// foreachsegment + 3.
								localStartIndex = foreachsegment + 1 + 2;
								var segment = new PpBezierCurve(source, foreachsegment);
								if(Math.Abs(thisLength + segment.Length - oneLength) < 0.0001 || (thisLength + segment.Length) < oneLength && foreachsegment + 3 == source.Nodes.Count) {
									pointsList.Add(localStartIndex);
									break;
								} else if((thisLength + segment.Length) > oneLength) {
									BezierCurve curve1;
									BezierCurve curve2;

									double newTime = segment.GetTimeByLength(oneLength - thisLength, out thisLength);
									segment.Insert(newTime, out curve1, out curve2);

									// The first half is inserted after node foreachsegment, so
									// nodes +1..+3 become curve1's two control points and the new
									// anchor. The old curve's control nodes shift to +4 and +5 and
									// are overwritten with curve2's control points, and the old
									// end anchor moves to +6.
									source.Nodes.Insert(foreachsegment, MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner,
										curve1.ControlPoint1.X, curve1.ControlPoint1.Y, curve1.ControlPoint2.X, curve1.ControlPoint2.Y, curve1.EndPoint.X, curve1.EndPoint.Y);
									source.Nodes.SetPosition2(foreachsegment + 4, curve2.ControlPoint1.X, curve2.ControlPoint1.Y);
									source.Nodes.SetPosition2(foreachsegment + 5, curve2.ControlPoint2.X, curve2.ControlPoint2.Y);

									pointsList.Add(localStartIndex);
									break;
								} else if((thisLength + segment.Length) < oneLength) {
									thisLength += segment.Length;
									// This skips the two control nodes. The loop's increment then
									// lands on the curve's end anchor.
									foreachsegment += 2;
								}

							}

						}
					}


					breakPoints.Add(pointsList);
				}
				for(int j = 0;j < sources.Count;j++) {
					var source = sources[j];
					var pointList = breakPoints[j];

					int startIndex = 1;
					int endIndex = 0;

					float resultX = 0;
					float resultY = 0;


					float p1x = 0;
					float p1y = 0;
					float c1x = 0;
					float c1y = 0;
					float c2x = 0;
					float c2y = 0;
					float p2x = 0;
					float p2y = 0;


					for(int n = 0;n < splitCount;n++) {
						endIndex = pointList[n];
						float x = 0;
						float y = 0;
						source.Nodes[startIndex].PointF(ref x, ref y);
						var freeformBuilder = activeSlide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, x, y);
						while(startIndex < endIndex) {
							// A segment's type is read from the node after its start. Lines
							// advance by one node and curves by three.
							if(source.Nodes[startIndex + 1].SegmentType == MsoSegmentType.msoSegmentLine) {
								float sx = 0;
								float sy = 0;
								source.Nodes[startIndex + 1].PointF(ref sx, ref sy);
								freeformBuilder.AddNodes(MsoSegmentType.msoSegmentLine,
									MsoEditingType.msoEditingCorner, sx, sy);
								startIndex += 1;
							} else {
								PpBezierCurve.Points(source, startIndex, ref p1x, ref p1y, ref c1x, ref c1y, ref c2x, ref c2y, ref p2x, ref p2y);
								freeformBuilder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, c1x, c1y, c2x, c2y, p2x, p2y);
								startIndex += 3;
							}
						}
						var newLine = freeformBuilder.ConvertToShape();
						newLine.Nodes[2].PointF(ref resultX, ref resultY);
						// The node is moved 0.001 right and then straight back, so the finished
						// piece has the same geometry as the built one.
						newLine.Nodes.SetPosition2(2, resultX + 0.001f, resultY);
						newLine.Nodes.SetPosition2(2, resultX, resultY);
						source.PickUp();
						newLine.Apply();
						result.Add(newLine);
					}
				}
				// The originals are removed only after every piece is built. If anything throws
				// earlier, the catch only logs. The sources stay in place, but they may already
				// hold the extra break nodes, which leave their outline unchanged.
				sources.Delete();
				result.Select2(MsoTriState.msoTrue);
			} catch(Exception ex) {
				Logger.Instance.Error2(ex.Message + Environment.NewLine + ex.StackTrace);
			}

		}
		/// <summary>
		/// 连接选中形状，<see cref="CombineShapesLines"/> 则是合并选中形状
		/// </summary>
		public void ConnectShapesLines()
		{
			var activeSlide = App.ActiveWindow.View.Slide as Slide;
			var selection = App.ActiveWindow.Selection;
			if(selection.Type == PpSelectionType.ppSelectionShapes) {
				var shapes = new List<Shape>();
				var selectedShapes = selection.ShapeRange;
				if(selection.HasChildShapeRange)
					selectedShapes = selection.ChildShapeRange;
				if(selectedShapes.Count < 2) {
					MessageBox.Show("至少选择两个矢量对象");
					return;
				}
				selectedShapes.ToList(1, 0).ForEach(s =>
				{
					if(s.Type == MsoShapeType.msoLine ||
									s.Type == MsoShapeType.msoAutoShape) {
						shapes.Add(s.ConvertToFreeform(false, true));
					} else if(s.Type == MsoShapeType.msoFreeform) {
						shapes.Add(s);
					}
				});
				// This is checked again because only lines, AutoShapes and freeforms survive the
				// filter above.
				if(shapes.Count < 2) {
					MessageBox.Show("至少选择两个矢量对象");
					return;
				}

				float px1, py1, px2, py2, px3, py3, px4, py4;
				px1 = py1 = px2 = py2 = px3 = py3 = px4 = py4 = 0;

				float lastX = 0;
				float lastY = 0;

				float pathStartX = 0;
				float pathStartY = 0;
				float pathEndX = 0;
				float pathEndY = 0;

				//先打开每个形状，问题是顶点起点终点会不一样，不能预知对齐方式
				shapes[0].Nodes[1].PointF(ref px1, ref py1);
				shapes[0].Nodes[shapes[0].Nodes.Count].PointF(ref px2, ref py2);
				shapes[1].Nodes[1].PointF(ref px3, ref py3);
				shapes[1].Nodes[shapes[1].Nodes.Count].PointF(ref px4, ref py4);

				lastX = px1;
				lastY = py1;
				if(Math.Abs(px1 - px3) < 0.1 && Math.Abs(py1 - py3) < 0.1 ||
								Math.Abs(px1 - px4) < 0.1 && Math.Abs(py1 - py4) < 0.1) {
					lastX = px2;
					lastY = py2;
				} else if(Math.Abs(px2 - px3) < 0.1 && Math.Abs(py2 - py3) < 0.1 ||
				 Math.Abs(px2 - px4) < 0.1 && Math.Abs(py2 - py4) < 0.1) {
					lastX = px1;
					lastY = py1;
				}

				var freeformBuilder = activeSlide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, lastX, lastY);
				//打开之后将每个形状的顶点追加到新形状里
				Shape source = null;
				for(int f = 0;f < shapes.Count;f++) {
					source = shapes[f];
					source.Nodes[1].PointF(ref pathStartX, ref pathStartY);
					source.Nodes[source.Nodes.Count].PointF(ref pathEndX, ref pathEndY);
					if(Math.Abs(pathStartX - lastX) < 0.1 && Math.Abs(pathStartY - lastY) < 0.1) {
						for(int i = 1;i < source.Nodes.Count;i++) {
							if(source.Nodes[i + 1].SegmentType == MsoSegmentType.msoSegmentLine) {
								PpSegmentLine.Points(source, i, ref px1, ref py1, ref px2, ref py2);
								freeformBuilder.AddNodes(MsoSegmentType.msoSegmentLine,
								  MsoEditingType.msoEditingCorner, px2, py2);
							} else {
								PpBezierCurve.Points(source, i, ref px1, ref py1, ref px2, ref py2, ref px3, ref py3, ref px4, ref py4);
								freeformBuilder.AddNodes(MsoSegmentType.msoSegmentCurve,
								   MsoEditingType.msoEditingCorner, px2, py2, px3, py3, px4, py4);
								i += 2;
							}
						}
						lastX = pathEndX;
						lastY = pathEndY;
					} else if(Math.Abs(pathEndX - lastX) < 0.1 && Math.Abs(pathEndY - lastY) < 0.1) {
						for(int i = source.Nodes.Count;i > 1;i--) {
							if(source.Nodes[i].SegmentType == MsoSegmentType.msoSegmentLine) {
								PpSegmentLine.Points(source, i - 1, ref px1, ref py1, ref px2, ref py2);
								freeformBuilder.AddNodes(MsoSegmentType.msoSegmentLine,
								 MsoEditingType.msoEditingCorner, px1, py1);
							} else {
								// This reads the curve that ends at node i. It is appended with
								// its control points swapped and its start anchor as the target,
								// which reverses the curve's direction. The loop's decrement after
								// i -= 2 moves to that start anchor.
								PpBezierCurve.Points(source, i - 3, ref px1, ref py1, ref px2, ref py2, ref px3, ref py3, ref px4, ref py4);
								freeformBuilder.AddNodes(MsoSegmentType.msoSegmentCurve,
								   MsoEditingType.msoEditingCorner, px3, py3, px2, py2, px1, py1);
								i -= 2;
							}
						}
						lastX = pathStartX;
						lastY = pathStartY;
					} else {
						// When neither end touches the current end, a straight line bridges to
						// this shape's start, and its nodes are then appended forwards.
						freeformBuilder.AddNodes(MsoSegmentType.msoSegmentLine,
											MsoEditingType.msoEditingCorner, pathStartX, pathStartY);
						for(int i = 1;i < source.Nodes.Count;i++) {
							if(source.Nodes[i + 1].SegmentType == MsoSegmentType.msoSegmentLine) {
								PpSegmentLine.Points(source, i, ref px1, ref py1, ref px2, ref py2);
								freeformBuilder.AddNodes(MsoSegmentType.msoSegmentLine,
								  MsoEditingType.msoEditingCorner, px2, py2);
							} else {
								PpBezierCurve.Points(source, i, ref px1, ref py1, ref px2, ref py2, ref px3, ref py3, ref px4, ref py4);
								freeformBuilder.AddNodes(MsoSegmentType.msoSegmentCurve,
								   MsoEditingType.msoEditingCorner, px2, py2, px3, py3, px4, py4);
								i += 2;
							}
						}
						lastX = pathEndX;
						lastY = pathEndY;
					}
				}
				var target = freeformBuilder.ConvertToShape();
				// The joined shape takes its formatting from the last shape in the list. It gets
				// no fill because the result is a path, not a filled area.
				source.PickUp();
				target.Apply();
				target.Fill.Visible = MsoTriState.msoFalse;
				shapes.Delete();
				target.Select();
			}
		}
		/// <summary>
		/// 合并选中形状
		/// </summary>
		public void CombineShapesLines()
		{
			var activeSlide = App.ActiveWindow.View.Slide as Slide;
			var selection = App.ActiveWindow.Selection;
			var shapes = new List<Shape>();
			if(selection.Type == PpSelectionType.ppSelectionShapes) {
				var selectedShapes = selection.ShapeRange;
				if(selection.HasChildShapeRange)
					selectedShapes = selection.ChildShapeRange;

				foreach(Shape shape in selectedShapes) {
					if(shape.Type == MsoShapeType.msoFreeform ||
									shape.Type == MsoShapeType.msoAutoShape ||
									shape.Type == MsoShapeType.msoLine) {
						shapes.Add(shape);
					}
				}
			}
			try {
				var result = ShapeMethod.MergeShapesByXml(activeSlide, shapes, false);
				// The source shapes are deleted only when the merge returned a shape.
				if(result != null) {
					for(int i = shapes.Count - 1;i >= 0;i--) {
						shapes[i].Delete();
					}
					MessageBox.Show("完成");
				} else
					MessageBox.Show("未生成任何形状");
			} catch(Exception ex) {
				MessageBox.Show(ex.Message + "\n\n\n" + ex.StackTrace);
			}
		}

		/// <summary>
		/// 光滑形状
		/// </summary>
		public void SmoothLines()
		{
			var selection = App.ActiveWindow.Selection;

			if(selection.Type != PpSelectionType.ppSelectionShapes) {
				MessageBox.Show("请选择矢量形状");
				return;
			}

			var outputShapes = new List<Shape>();
			var selectedShapes = selection.ShapeRange;
			if(selection.HasChildShapeRange)
				selectedShapes = selection.ChildShapeRange;

			foreach(Shape shape in selectedShapes) {
				if(shape.Type == MsoShapeType.msoAutoShape) {
					shape.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0);
					shape.Nodes.Delete(2);
				}
				if(shape.Type == MsoShapeType.msoFreeform) {
					outputShapes.Add(shape);
				}
			}
			if(outputShapes.Count == 0) {
				MessageBox.Show("请选择矢量形状");
				return;
			}
			try {
				// Each shape's text sets its smoothing value. Text that does not parse resets it
				// to 1. A shape with no text keeps the value from the previous shape, starting
				// from 1.
				double smoothLevel = 1;
				foreach(var item in outputShapes) {
					if(item.HasTextFrame == MsoTriState.msoTrue && item.TextFrame2.HasText == MsoTriState.msoTrue) {
						if(!double.TryParse(item.TextFrame2.TextRange.Text.Trim(), out smoothLevel)) {
							smoothLevel = 1;
						}
					}
					ShapeMethod.SmoothShape(item, smoothLevel);
				}

				MessageBox.Show("完成");
			} catch(Exception ex) {
				MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace);
			}
		}

		/// <summary>
		/// 将曲线段改为直线段
		/// </summary>
		public void StretchLines()
		{
			var listResult = App.ActiveWindow.Selection.SelectionVecShapeRange(true, false, false);

			foreach(var item in listResult) {
				if(item.Type == MsoShapeType.msoAutoShape) item.ConvertToFreeform(true, false);
				// Nodes.Count is read again on every pass, so the loop follows any change the
				// conversion makes to the node list. The type of the segment ending at node i + 1
				// is read from that node.
				for(int i = 1;i < item.Nodes.Count;i++) {
					if(item.Nodes[i + 1].SegmentType == MsoSegmentType.msoSegmentCurve) {
						item.Nodes.SetSegmentType(i + 1, MsoSegmentType.msoSegmentLine);
					}
				}
			}
		}
		/// <summary>
		/// 关闭形状
		/// </summary>
		public void CloseLines()
		{
			var listResult = App.ActiveWindow.Selection.SelectionVecShapeRange(true, false, false);

			float csx = 0;
			float csy = 0;
			float cex = 0;
			float cey = 0;

			double distance = 0;

			foreach(var item in listResult) {
				if(item.Type == MsoShapeType.msoAutoShape) item.ConvertToFreeform(true, false);
				item.Nodes[1].PointF(ref csx, ref csy);
				item.Nodes[item.Nodes.Count].PointF(ref cex, ref cey);
				distance = WelteRo.YHMath.Distance(csx, csy, cex, cey);
				// Only ends more than 0.5 apart get a closing line. The line is inserted after the
				// last node, back to the first node.
				if(distance > 0.5) {
					item.Nodes.Insert(item.Nodes.Count, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, csx, csy);
				}
			}
		}
		#region LineMakerTools

		/// <summary>
		/// 打开形状
		/// </summary>
		public void OpenLines()
		{
			var selection = App.ActiveWindow.Selection;

			if(selection.Type != PpSelectionType.ppSelectionShapes) {
				MessageBox.Show("请选择一系列矢量形状");
				return;
			}

			var selectedShapes = selection.ShapeRange;
			if(selection.HasChildShapeRange)
				selectedShapes = selection.ChildShapeRange;

			var shapes = new List<Shape>();
			foreach(Shape shape in selectedShapes) {
				if(shape.Type == MsoShapeType.msoFreeform || shape.Type == MsoShapeType.msoAutoShape) {
					if(shape.Type == MsoShapeType.msoAutoShape) shape.ConvertToFreeform(true, false);
					shapes.Add(shape);
				}
			}

			try {
				OpenShape(shapes);
				MessageBox.Show("完成");
			} catch(Exception ex) {
				MessageBox.Show(ex.Message + "\n\n\n" + ex.StackTrace);
			}
		}
		#endregion
	}
}
