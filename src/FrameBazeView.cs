/*
 * Shows the device archive on disk as a three-level tree and lets the user open or delete its
 * entries. UpdateBazeView asks QBazeManager for device serial numbers. Under each device it adds
 * the folders Current, Day and Month, and under each folder one leaf per report file whose name
 * parses as a timestamp. A node's level decides what its Tag holds: the serial number, the folder
 * name, or the full file path. Right-clicking selects a node and shows its menu, and the handlers
 * act on SelectedNode; delNode reads the node's depth to delete a file, a folder or a whole device
 * directory.
 */
using System;
using System.Diagnostics; // Process
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SSDUUtil.Properties;

namespace SSDUUtil
{
	/// <summary>
	/// Description of FrameBazeView.
	/// </summary>
	public partial class FrameBazeView : BazeFrame
	{
	   public FrameBazeView()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// Runs after InitializeComponent, so the Clear at the start of UpdateBazeView discards
			// the designer's placeholder nodes.
			UpdateBazeView();
			
		}
	   public void UpdateBazeView()
	   {
	   	tvBaze.Nodes.Clear();
	   	QBazeManager bz= new QBazeManager();
	   	string[] sn=bz.GetListSnSSDU();
	   	for (int i=0;i<sn.Length;i++)
	   	{

	   		TreeNode nd=tvBaze.Nodes.Add("ССДУ: "+sn[i]);
	   		nd.ImageIndex=0;
	   		nd.Tag=sn[i];
	   		nd.ContextMenuStrip=mnuSSDU;
	   		// Each name serves as the folder node's Tag and as the folder argument to the manager;
	   		// delNode later appends that Tag to the device directory.
	   		string[] mnt=new string[]{"Current","Day","Month"};
	   		foreach(string s_mnt in mnt)
	   		{
	   			TreeNode tnd=nd.Nodes.Add(s_mnt);
	   			tnd.Tag=s_mnt;
	   			tnd.ImageIndex=2;
		   		tnd.SelectedImageIndex=2;
		   		tnd.ContextMenuStrip=mnuArh;
	   			string[] fls=bz.GetFileFromSSDU(sn[i],s_mnt);
		   		// Walks the returned list from the end, so the last file returned appears first
		   		// under its folder.
		   		for(int j=fls.Length-1;j>=0;j--)
		   		{
		   			try
		   			{
		   				string fn=Path.GetFileNameWithoutExtension(fls[j]);
		   				// Characters 0–3 give the year, 4–5 the month, 6–7 the day, 9–10 the hour,
		   				// 11–12 the minute and 13–14 the second; character 8 is skipped. A name
		   				// that is too short, not numeric or out of range throws, and the empty
		   				// catch drops that file from the tree.
		   				DateTime dt=new DateTime(int.Parse(fn.Substring(0,4)),int.Parse(fn.Substring(4,2)),int.Parse(fn.Substring(6,2)),int.Parse(fn.Substring(9,2)),int.Parse(fn.Substring(11,2)),int.Parse(fn.Substring(13,2)));
		   				string str_time=dt.ToString("yyyy.MM.dd HH:mm:ss");
		   				TreeNode fnode=tnd.Nodes.Add("Data report: "+str_time);
		   				fnode.Tag=fls[j];
		   				fnode.ImageIndex=1;
		   				fnode.SelectedImageIndex=1;
		   				fnode.ContextMenuStrip=mnuNode;
		   			}
		   			catch{}
		   		}
	   		}
	   	}
	   }
	   void xlsView(TreeNode node)
	   {
	   	try
	   	{
	   		if	(File.Exists((string)node.Tag))
	    		{
	   			Process p=new Process();
	   			p.StartInfo.FileName=(string)node.Tag;
	   			p.Start();
	   		}
		}
	   	catch
	   	{
	   		MessageBox.Show("Не удалось окрыть файл отчета!");
	   	}
	   }
	   void delNode(TreeNode node)
	   {
	   	// A node with no Tag is only removed from the tree, with nothing deleted on disk.
	   	if (node.Tag!=null)
	   	{
	   		// Удаление не из SSDU node
	   		if(node.Parent!=null)
	   		{
	   			// Удаление индивидуального архива
	   			if (node.Parent.Parent!=null)
	   			{
	   				if	(File.Exists((string)node.Tag))
	    			{
	   					File.Delete((string) node.Tag);
	   				}
	   			}
	   			// Удаление архива SSDU
	   			else
	   			{
	   				QBazeManager bz= new QBazeManager();
	   				string dir= bz.GetSSDUDir((string) node.Parent.Tag);
	   				dir=dir+"\\"+(string) node.Tag;
	   				Directory.Delete(dir,true);
	   			}
	   		}
	   		// Удаление SSDU node
	   		else
	   		{
	   			QBazeManager bz= new QBazeManager();
	   			string dir= bz.GetSSDUDir((string) node.Tag);
	   			Directory.Delete(dir,true);
	   		}
	   	}
	   	// Reached only if the disk deletion did not throw, so a failed delete leaves the node
	   	// visible.
	   	node.Remove();
	   }
	   
void btnReloadBaze_Click(object sender, EventArgs e)
{
	UpdateBazeView();
}

void tvBaze_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
	{
	   if(tvBaze.SelectedNode.Tag!=null)
	   {
	   	xlsView(tvBaze.SelectedNode);
	   }
	}

void btnXLSView_Click(object sender, EventArgs e)
{
	if(tvBaze.SelectedNode!=null)
	{
		if(tvBaze.SelectedNode.Tag!=null)
	   	{
	   		xlsView(tvBaze.SelectedNode);
	   	}
	   	else
	   	{
	   		MessageBox.Show("Не выбран отчет!");
	   	}
	}
	else
   	{
   		MessageBox.Show("Не выбран отчет!");
   	}
}

void tvBaze_MouseDown(object sender, MouseEventArgs e)
{
	if(e.Button==MouseButtons.Right)
	{
		Point cur_pnt=tvBaze.PointToScreen(e.Location);
		TreeNode nd=tvBaze.GetNodeAt(e.Location);
		if(nd==null)
		{
			mnuGlobal.Show(cur_pnt);
		}
		else
		{
			// Selecting the node first lets the menu handlers, which read SelectedNode, act on the
			// node under the cursor.
			tvBaze.SelectedNode=nd;
			nd.ContextMenuStrip.Show(cur_pnt);
		}
	}
}

void mnuAddSSDU_Click(object sender, EventArgs e)
{
	DlgPutSN dlg= new DlgPutSN();
	if (dlg.ShowDialog()==DialogResult.OK)
	{
		QBazeManager bz= new QBazeManager();
		// The returned path is not used; the rebuild then shows whatever devices the manager
		// lists.
		bz.GetSSDUDir(dlg.textBox1.Text);
		UpdateBazeView();
	}
}

void mnuDelAllSSDU_Click(object sender, EventArgs e)
{
	// delNode removes the node it is given, so index 0 refers to the next remaining device on each
	// pass.
	while(tvBaze.Nodes.Count!=0)
		{
			delNode(tvBaze.Nodes[0]);
		}
}
void mnuExport_Click(object sender, EventArgs e)
{
}
void mnuDelSSDU_Click(object sender, EventArgs e)
{
	delNode(tvBaze.SelectedNode);
}

void mnuDelArhiv_Click(object sender, EventArgs e)
{
	// This handler also serves mnuDelCurArh. On a device node it deletes each folder directory; on
	// a folder node it deletes each report file.
	while(tvBaze.SelectedNode.Nodes.Count!=0)
	{
		delNode(tvBaze.SelectedNode.Nodes[0]);
	}
}
void delOneArhiv_Click(object sender, EventArgs e)
{
		delNode(tvBaze.SelectedNode);
}
}
}
