// 日期控件的客户端脚本：输入框只收数字，改动写入隐藏域，点图片在 iFrmCalendar 中选日期
var dp_frame = null; // 打开日历的控件(包着各输入框的 span)

// 控件的各输入框，按 id 的后缀取：year、month、day、hour、minute，及与控件同名的隐藏域 value
function dp_parts(frame) {
	var parts = {}, inputs = frame.getElementsByTagName('input');
	for (var i = 0; i < inputs.length; i++) {
		if (inputs[i].type == 'hidden') parts.value = inputs[i];
		else parts[inputs[i].id.substring(inputs[i].id.lastIndexOf('_') + 1)] = inputs[i];
	}
	return parts;
}

function KeyFilter(type) {
	var code = window.event.charCode || window.event.keyCode;
	return type != 'number' || code < 32 || (code >= 48 && code <= 57);
}

function dp_focus(part) { return true; }
function dp_keyDown(part) { return true; }
function dp_blur() { }

function dp_change(frame) {
	var p = dp_parts(frame || window.event.target.parentNode);
	var boxes = [p.year, p.month, p.day, p.hour, p.minute], value = '';
	for (var i = 0; i < boxes.length; i++) {
		if (!boxes[i]) continue;
		if (boxes[i].value == '') { value = ''; break; }
		value += (i == 0 ? '' : i < 3 ? '-' : i == 3 ? ' ' : ':') + boxes[i].value;
	}
	p.value.value = value;
}

function GetCalendar(img, id) {
	dp_frame = img.parentNode;
	var p = dp_parts(dp_frame), date = new Date(p.year.value, p.month.value - 1, p.day.value);
	if (p.year.value == '' || p.month.value == '' || p.day.value == '' || isNaN(date)) date = new Date();
	var frame = document.getElementById('iFrmCalendar'), box = img.getBoundingClientRect();
	frame.style.cssText = 'display:block; position:absolute; width:220px; height:190px; background:#fff; left:'
		+ (box.right + window.pageXOffset) + 'px; top:' + (box.bottom + window.pageYOffset) + 'px';
	dp_month(date.getFullYear(), date.getMonth());
}

// 在 iFrmCalendar 中画出某年某月(month 从 0 起)的日历，带上月、下月
function dp_month(year, month) {
	var first = new Date(year, month, 1);
	year = first.getFullYear(); month = first.getMonth();
	var days = new Date(year, month + 1, 0).getDate();
	var html = '<link rel="stylesheet" href="' + _DatePickerCssPath + '"><table width="100%" border="1" cellspacing="0">'
		+ '<tr><td><a href="#" onclick="parent.dp_month(' + year + ',' + (month - 1) + ');return false;" title="上月">&lt;</a></td>'
		+ '<td colspan="5" align="center">' + year + '年' + (month + 1) + '月</td>'
		+ '<td><a href="#" onclick="parent.dp_month(' + year + ',' + (month + 1) + ');return false;" title="下月">&gt;</a></td></tr>'
		+ '<tr><th>日</th><th>一</th><th>二</th><th>三</th><th>四</th><th>五</th><th>六</th></tr><tr>';
	for (var i = 0; i < first.getDay(); i++) html += '<td></td>';
	for (var day = 1; day <= days; day++, i++) {
		if (i > 0 && i % 7 == 0) html += '</tr><tr>';
		html += '<td align="center"><a href="#" onclick="parent.dp_pick(' + year + ',' + (month + 1) + ',' + day + ');return false;">' + day + '</a></td>';
	}
	var doc = document.getElementById('iFrmCalendar').contentWindow.document;
	doc.open();
	doc.write(html + '</tr></table>');
	doc.close();
}

function dp_pick(year, month, day) {
	var p = dp_parts(dp_frame);
	p.year.value = year; p.month.value = month; p.day.value = day;
	dp_change(dp_frame);
	document.getElementById('iFrmCalendar').style.display = 'none';
}
