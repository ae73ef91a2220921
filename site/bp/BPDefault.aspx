<%@ Page Language="C#" Inherits="ms.aq.cview.BPDefault" AutoEventWireup="false" %>
<html>
<head>
<title>Plot a MyDB table</title>
<script type="text/javascript">
// Panes come from load_members.aspx in the hidden frame "loader"; its body onload hands them to
// ptm, sm or ceb, which copy them into this page, where their buttons call sm and ceb again.
var table = '<%= HttpUtility.JavaScriptStringEncode(Request.Params["tableName"]) %>';
function byId(id) { return document.getElementById(id); }
function enc(s) { return encodeURIComponent(s); }
function load(q) { byId('loader').src = 'load_members.aspx?' + q; }
function fragment() { return window.frames['loader'].document.body.innerHTML; }

var ptm = {
	// the range pane has arrived; the first series pane follows
	SetPlotType: function() { byId('p1Range').innerHTML = fragment(); sm.AddSeries(); },
	Preview: function(q) {
		var x = new XMLHttpRequest();
		x.open('GET', 'preview.aspx?' + q + '&doplot=true&rez=2&width=480&height=320', true);
		x.onreadystatechange = function() {
			if (x.readyState != 4) return;
			var p = x.responseXML.documentElement, st = p.getAttribute('status');
			if (st == '2') {
				byId('plot').src = 'plotstream.aspx?ssid=' + p.getAttribute('ssid');
				byId('plot').style.display = '';
				byId('summary').innerHTML = p.getElementsByTagName('tokens')[0].textContent;
			} else if (st == '3') byId('summary').innerHTML = p.getElementsByTagName('error')[0].textContent;
		};
		x.send(null);
	}
};

// sm keeps the axes: the drop-down lists them and brings the chosen one into view
var sm = {
	count: 0, ddl: null, sub: null,
	Reset: function(ddl, sub) { sm.ddl = byId(ddl); sm.sub = byId(sub); sm.count = 0; sm.sub.innerHTML = ''; sm.ddl.options.length = 1; },
	AddSeries: function() { load('loadseries=1&prefix=p1s' + (sm.count + 1)); },
	SetNewSeries: function(prefix) {
		sm.count++;
		var d = document.createElement('div');
		d.innerHTML = fragment();
		sm.sub.appendChild(d);
		sm.ddl.options[sm.ddl.options.length] = new Option('Series ' + sm.count, prefix);
		ceb.ReToggleAll();
		sm.SetSelected(prefix);
	},
	SetSelected: function(prefix) { sm.ddl.value = prefix; byId(prefix).scrollIntoView(); }
};

// ceb keeps one chosen column per axis and sends each change to preview.aspx
var ceb = {
	sel: {},
	Toggle: function(prefix, uid) {
		var old = ceb.sel[prefix], q = 'ptype=p1&agg=Avg&targ=' + enc(prefix);
		if (old) q += '&rval=' + enc(old);
		if (old != uid) q += '&val=' + enc(uid);
		ceb.sel[prefix] = old == uid ? null : uid;
		ceb.ReToggleAll();
		ptm.Preview(q);
	},
	ReToggleAll: function() {
		var inputs = document.getElementsByTagName('input');
		for (var i = 0; i < inputs.length; i++) {
			if (inputs[i].getAttribute('sel') == null) continue;
			var on = false;
			for (var p in ceb.sel) if (ceb.sel[p] && inputs[i].id == p + 's_' + ceb.sel[p]) on = true;
			inputs[i].setAttribute('sel', on ? '1' : '0');
			inputs[i].style.fontWeight = on ? 'bold' : 'normal';
		}
		for (var p in ceb.sel) if (byId(p + '_title')) byId(p + '_title').innerHTML = ceb.sel[p] || 'No selection';
	},
	Explode: function(uid, prefix) { load('prefix=' + enc(prefix) + '&uid=' + enc(uid)); },
	SetMembers: function(cellId) {
		var c = byId(cellId);
		c.innerHTML += fragment();
		c.getElementsByTagName('ul')[0].style.display = '';
		ceb.ReToggleAll();
	}
};

// deep hierarchies only: remember the member picked on a level; the chosen depth becomes the selection
var picked = {};
function setHierarchyLevel(prefix, levelUID, name) { picked[prefix + levelUID] = name; }
function setDH(prefix, hUID) {
	var p = prefix.replace(/[FT]$/, '');
	ceb.Toggle(p, byId(p + 'R' + hUID).value);
}

function start() { if (table) load('loadptype=p1&prefix=p1r&atab=' + enc(table)); }
</script>
</head>
<body onload="start()">
<h3>Plot a MyDB table</h3>
<div>
<% foreach (string t in tables) { %><a href="BPDefault.aspx?tableName=<%= HttpUtility.UrlEncode(t) %>"><%= HttpUtility.HtmlEncode(t) %></a> <% } %>
</div>
<% if (Request.Params["tableName"] != null) { %>
<h4><%= HttpUtility.HtmlEncode(Request.Params["tableName"]) %></h4>
<table><tr><td valign="top">
Axis <select id="p1_axis_ddl" onchange="sm.SetSelected(this.value)"><option value="p1r">Range</option></select>
<input type="button" value="Add series" onclick="sm.AddSeries()"/>
<div id="p1Range"></div>
<div id="p1Sub"></div>
</td><td valign="top">
<img id="plot" style="display:none" alt="plot"/>
<div id="summary"></div>
</td></tr></table>
<iframe id="loader" name="loader" style="display:none"></iframe>
<% } %>
</body>
</html>
