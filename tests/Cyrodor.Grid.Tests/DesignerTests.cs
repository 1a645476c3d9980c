using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.IO;
using System.Windows.Forms;
using Cyrodor.Grid.Design;
using Microsoft.CSharp;
using Xunit;

namespace Cyrodor.Grid.Tests
{
	public class DesignerTests
	{
		/// <summary>
		/// Mono's serializers write nothing for the content of an object that is no component
		/// (Features, CurrentCell); a forms designer writes its properties, as this one does.
		/// </summary>
		private sealed class ContentSerializer : CodeDomSerializer, IDesignerSerializationProvider
		{
			public object GetSerializer(IDesignerSerializationManager manager, object current, Type type, Type serializerType)
			{
				return serializerType == typeof(CodeDomSerializer) && (type == typeof(GridFeatures) || type == typeof(Cell)) ? this : null;
			}

			public override object Serialize(IDesignerSerializationManager manager, object value)
			{
				SetExpression(manager, value, ((ExpressionContext)manager.Context[typeof(ExpressionContext)]).Expression);
				var code = new CodeStatementCollection();
				SerializeProperties(manager, code, value, new Attribute[0]);
				return code;
			}
		}

		/// <summary>
		/// The host's part: a form in a design surface, shown, with a grid dropped on it and a
		/// serialization manager, in a session, offered as a service.
		/// </summary>
		private sealed class Designer : IDisposable
		{
			public readonly DesignSurface Surface = new DesignSurface();
			public readonly Form Window = new Form { Width = 640, Height = 480 };
			public readonly IDesignerHost Host;
			public readonly DesignerSerializationManager Manager;
			public readonly MessageGrid Grid;
			private readonly IDisposable session;

			public Designer()
			{
				Surface.BeginLoad(typeof(Form));
				Host = (IDesignerHost)Surface.GetService(typeof(IDesignerHost));
				Grid = (MessageGrid)Host.CreateComponent(typeof(MessageGrid), "grid1");
				((Form)Host.RootComponent).Controls.Add(Grid);
				var view = (Control)Surface.View;
				view.Dock = DockStyle.Fill;
				Window.Controls.Add(view);
				Window.Show();
				Application.DoEvents();
				Manager = new DesignerSerializationManager(Host);
				var manager = (IDesignerSerializationManager)Manager;
				manager.AddSerializationProvider(new ContentSerializer());
				manager.AddSerializationProvider((IDesignerSerializationProvider)System.Type.GetType(
					"System.ComponentModel.Design.Serialization.CodeDomSerializationProvider, System.Design").GetProperty("Instance").GetValue(null));
				((IServiceContainer)Surface.GetService(typeof(IServiceContainer))).AddService(typeof(IDesignerSerializationManager), Manager);
				session = Manager.CreateSession();
			}

			public ISelectionService Selection
			{
				get { return (ISelectionService)Surface.GetService(typeof(ISelectionService)); }
			}

			/// <summary>A window message to the grid, which in design mode its designer sees first (keys the grid is typed into skip it: MessageGrid.Type).</summary>
			public void Send(int msg, int wParam, int lParam)
			{
				Message m = Message.Create(Grid.Handle, msg, (IntPtr)wParam, (IntPtr)lParam);
				Grid.WindowTarget.OnMessage(ref m);
			}

			/// <summary>The grid's statements as the host generates them, one C# line each.</summary>
			public List<string> Code()
			{
				var serializer = (CodeDomSerializer)Manager.GetSerializer(typeof(GridControl), typeof(CodeDomSerializer));
				var lines = new List<string>();
				var provider = new CSharpCodeProvider();
				foreach (CodeStatement statement in (CodeStatementCollection)serializer.Serialize(Manager, Grid))
				{
					var w = new StringWriter();
					provider.GenerateCodeFromStatement(statement, w, new CodeGeneratorOptions());
					lines.Add(w.ToString().Trim());
				}
				return lines;
			}

			public void Dispose()
			{
				session.Dispose();
				Window.Close();
				Surface.Dispose();
				Application.DoEvents();
			}
		}

		/// <summary>Compiles the statements as a form's InitializeComponent, between BeginInit and EndInit, and creates the form.</summary>
		private static Form Run(List<string> code)
		{
			string body = string.Join("\n", code).Replace("new Cyrodor.Grid.Tests.MessageGrid();",
				"new Cyrodor.Grid.Tests.MessageGrid(); ((System.ComponentModel.ISupportInitialize)this.grid1).BeginInit();");
			string source = "public class DesignedForm : System.Windows.Forms.Form {\n"
				+ "public Cyrodor.Grid.GridControl grid1;\npublic DesignedForm() {\n" + body
				+ "\nthis.Controls.Add(this.grid1); ((System.ComponentModel.ISupportInitialize)this.grid1).EndInit();\n} }";
			var options = new CompilerParameters(new[] { "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll", typeof(GridControl).Assembly.Location, typeof(MessageGrid).Assembly.Location });
			options.GenerateInMemory = true;
			CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(options, source);
			Assert.False(results.Errors.HasErrors, source);
			return (Form)Activator.CreateInstance(results.CompiledAssembly.GetType("DesignedForm"));
		}

		// A grid dropped on a form in a designer gets its designer and initializes for design;
		// a click selects it; a value typed into a cell appears as a statement for that cell, with
		// the features set in the designer after the first five statements; the code, compiled
		// and run, shows the value in the cell once the grid's window exists.
		[Fact]
		public void CellTypedInTheDesignerIsGeneratedAndShownAtRunTime()
		{
			List<string> code;
			using (var d = new Designer())
			{
				Assert.IsType<GridControlDesigner>(d.Host.GetDesigner(d.Grid));
				d.Grid.Features.EnableFormulaEngine = true;
				Assert.True(d.Grid.Features.EnableFormulaEngine);

				d.Selection.SetSelectedComponents(new[] { d.Host.RootComponent });
				d.Send(0x0201, 1, 20 << 16 | 30);
				Assert.Same(d.Grid, d.Selection.PrimarySelection);

				d.Grid.CurrentCell = d.Grid[1, 1];
				d.Grid.Type("47");
				code = d.Code();
			}
			Assert.Contains("this.grid1[1, 1].Formula = \"47\";", code);
			Assert.Equal("this.grid1.Features.EnableFormulaEngine = true;", code[5]);
			Assert.DoesNotContain(code, line => line.Contains("CurrentCell.") || line.Contains("Zoom"));

			using (Form form = Run(code))
			{
				var grid = (GridControl)form.Controls[0];
				Assert.Equal("", grid.GetValueRowCol(1, 1));
				form.Show();
				Application.DoEvents();
				Assert.Equal("47", CellTests.DrawnStyle(grid, 1, 1).Value);
				Assert.True(grid.Features.EnableFormulaEngine);
			}
		}

		// Each cell keeps the statement of its last edit in the designer. A serialization that
		// follows no edit, as after a click, leaves the statements as they are; a value given
		// through the current cell, as the property grid gives it, is an edit.
		[Fact]
		public void EachCellKeepsTheStatementOfItsLastEdit()
		{
			using (var d = new Designer())
			{
				d.Grid.CurrentCell = d.Grid[1, 1];
				d.Grid.Type("7");
				d.Grid.CurrentCell = d.Grid[2, 1];
				d.Grid.Type("8");
				d.Grid.CurrentCell = d.Grid[1, 1];
				d.Grid.Type("9");
				d.Send(0x0201, 1, 20 << 16 | 30);
				d.Grid.SetValueRange(Range.Cell(1, 1), new Style { Value = "x" });
				List<string> code = d.Code();
				Assert.Contains("this.grid1[1, 1].Formula = \"9\";", code);
				Assert.Contains("this.grid1[2, 1].Formula = \"8\";", code);
				Assert.DoesNotContain("this.grid1[1, 1].Formula = \"7\";", code);
				Assert.DoesNotContain("this.grid1[1, 1].Formula = \"x\";", code);

				d.Grid.CurrentCell.Formula = "=1+2";
				Assert.Contains("this.grid1[1, 1].Formula = \"=1+2\";", d.Code());
			}
		}
	}
}
