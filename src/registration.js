// Drives the exam registration pages: calls the page's [WebMethod]s in order (course type, course,
// student type, year part; state, district; college; subject group, subjects, papers; tehsil; old
// student; qualifications) and submits Student_Registration.
(function () {
    var page = location.pathname.split('/').pop();
    function $(id) { return document.getElementById(id); }
    function val(id) { var e = $(id); return e ? e.value : ''; }
    function text(id) { var e = $(id); return e && e.selectedIndex >= 0 ? e.options[e.selectedIndex].text : ''; }
    function opt(id, key) { var e = $(id); var o = e && e.options[e.selectedIndex]; return o && o.dataset[key] || ''; }
    function say(msg) { $('msg').textContent = msg; if (msg) alert(msg); }

    function call(method, args) {
        return fetch(page + '/' + method, {
            method: 'POST', credentials: 'same-origin',
            headers: { 'Content-Type': 'application/json; charset=utf-8' }, body: JSON.stringify(args || {})
        }).then(function (r) { return r.json(); }).then(function (j) { return JSON.parse(j.d); });
    }

    // Fills a select from the first table: value and text columns, other columns kept as data-*.
    function fill(id, ds, value, label) {
        var e = $(id);
        e.innerHTML = '<option value="">-- Select --</option>';
        (ds.Table || []).forEach(function (row) {
            var o = document.createElement('option');
            o.value = row[value]; o.text = row[label || value];
            Object.keys(row).forEach(function (k) { o.dataset[k] = row[k]; });
            e.appendChild(o);
        });
    }

    // Checkbox list from the first table; each box's value is what the page method expects back.
    function checks(id, ds, value, label) {
        var e = $(id);
        e.innerHTML = '';
        var rows = ds.Table || [];
        if (rows.length && rows[0].msg) { say(rows[0].msg); return; }
        rows.forEach(function (row) {
            var l = document.createElement('label');
            l.innerHTML = '<input type="checkbox" checked> ';
            l.firstChild.value = value(row);
            l.appendChild(document.createTextNode(label(row)));
            e.appendChild(l);
            e.appendChild(document.createElement('br'));
        });
    }
    function checked(id, sep) {
        return Array.prototype.filter.call($(id).querySelectorAll('input'), function (c) { return c.checked; })
            .map(function (c) { return c.value; }).join(sep);
    }

    function subjectValue(r) { return [r.Sub_Group, r.Subject, r.Subject_Code, r.Course_ID, r.College_Code, r.Subject_Code_Deny].join('#'); }
    function paperValue(r) { return r.Paper_ID + '#' + r.P_Type; }
    function paperLabel(r) { return r.Paper_Code + ' ' + r.Paper_Name; }

    function colleges() {
        if (!val('Year_Part') || !val('District_City')) return;
        call('Get_College_Name', { Course_ID: val('Year_Part'), District_ID: val('District_City'), Gender: val('Gender'),
            Student_Type: val('Student_Type') }).then(function (ds) { fill('College', ds, 'College_Code', 'College_Name'); });
    }

    $('Course_Type').onchange = function () {
        call('Get_Course_Name', { Course_Type: val('Course_Type') }).then(function (ds) { fill('Course', ds, 'Course_ID', 'Course_Name'); });
    };
    $('Course').onchange = function () {
        call('Get_Student_Type', { Course_ID: val('Course') }).then(function (ds) { fill('Student_Type', ds, 'Student_Type'); });
        call('Get_Year_Part', { Course_Code: opt('Course', 'Course_Code'), Course_Type: val('Course_Type') })
            .then(function (ds) { fill('Year_Part', ds, 'Course_ID', 'Year_Part'); });
    };
    $('State').onchange = function () {
        call('Get_State_District', { State_Name: val('State') }).then(function (ds) { fill('District_City', ds, 'District_ID', 'District_Name'); });
    };
    $('Year_Part').onchange = $('District_City').onchange = $('Gender').onchange = $('Student_Type').onchange = colleges;
    $('College').onchange = function () {
        var args = { Course_ID: val('Year_Part'), College_Code: val('College'), Student_Type: val('Student_Type'), Gender: val('Gender'),
            Commerce_Student: val('Commerce_Student'), Course_Code: opt('Course', 'Course_Code') };
        call('Get_Subject_Group', args).then(function (ds) { checks('Subjects', ds, subjectValue, function (r) { return r.Sub_Group + ': ' + r.Subject; }); });
        if ($('Due_Subjects')) call('Get_Due_Paper_Subject_Data', args)
            .then(function (ds) { checks('Due_Subjects', ds, subjectValue, function (r) { return r.Subject; }); });
    };
    $('btnPapers').onclick = function () {
        say('');
        var args = { College_Code: val('College'), Course_ID: val('Year_Part'), Subject_List: checked('Subjects', '$'),
            Commerce_Student: val('Commerce_Student'), Student_Type: val('Student_Type') };
        call('Get_Subject_Papers', args).then(function (ds) { checks('Papers', ds, paperValue, paperLabel); });
        if ($('Due_Subjects')) {
            args.Subject_List = checked('Due_Subjects', '$');
            call('Get_Due_Papers', args).then(function (ds) { checks('Due_Papers', ds, paperValue, paperLabel); });
        }
    };
    $('btnOldStudent').onclick = function () {
        call('Get_Old_Student', { Course_ID: val('Year_Part'), Student_Type: val('Student_Type'), Roll_No: val('Roll_No'),
            Course_Code: opt('Course', 'Course_Code'), Ordnance_Type: val('Ordnance_Type'), Chk_Only_Due: val('Commerce_Student') })
            .then(function (ds) {
                var row = (ds.Table || [])[0];
                if (!row) { say('Roll No. Not Found'); return; }
                Object.keys(row).forEach(function (k) { var e = $(k); if (e && e.tagName !== 'SELECT' && row[k] != null) e.value = row[k]; });
            });
    };

    function readFile(id) {
        var e = $(id);
        return new Promise(function (done) {
            if (!e || !e.files || !e.files[0]) { done(''); return; }
            var r = new FileReader();
            r.onload = function () { done(r.result); };
            r.readAsDataURL(e.files[0]);
        });
    }

    var fields = ['Enrollment_No', 'Student_Name_English', 'Student_Name_Hindi', 'Father_Name_English', 'Father_Name_Hindi',
        'Mother_Name_English', 'Mother_Name_Hindi', 'DOB', 'Gender', 'Category', 'Sub_Category', 'Mobile_No', 'Email_ID', 'Medium',
        'House_No', 'Street_Village', 'Post_Office', 'PinCode', 'Religion', 'Aadhar_No', 'PH', 'Phy_HandiPerc', 'Practical_Carry'];
    var fees = ['EXAM_FEE', 'P_DUE_FEE', 'PRAC_FEE', 'P_PRAC_TR_FEE', 'ENROLL_FEE', 'ELIG_FEE', 'SPORT_FEE', 'DEVP_FEE'];
    var files = ['Student_Photo', 'Student_Signature', 'PhCertificate', 'marksheet1', 'marksheet2', 'marksheet3', 'marksheet4'];

    $('btnSubmit').onclick = function () {
        say('');
        Promise.all(files.map(readFile)).then(function (data) {
            var d = {}, extra = {};
            fields.forEach(function (f) { d[f] = val(f); });
            fees.forEach(function (f) { d[f] = opt('Year_Part', f) || '0'; });
            if (!$('Due_Papers') || !checked('Due_Papers', ',')) d.P_DUE_FEE = '0';
            d.Course_Type = val('Course_Type'); d.Course_Code = opt('Course', 'Course_Code'); d.Course_Name = text('Course');
            d.Course_ID = val('Year_Part'); d.Year_Part = text('Year_Part'); d.Student_Type = val('Student_Type');
            d.College_Code = val('College'); d.College_Name = text('College');
            d.State = val('State'); d.District_City = text('District_City');
            d.Tehsil_Code = val('Tehsil'); d.Tehsil = text('Tehsil');
            d.Student_Photo = data[0]; d.Student_Signature = data[1]; d.PhCertificate = data[2];
            d.Paper_ID = [checked('Papers', ','), $('Due_Papers') ? checked('Due_Papers', ',') : ''].filter(Boolean).join(',');
            d.Qlf_Array = Array.prototype.map.call(document.querySelectorAll('#Qualifications tbody tr'), function (tr) {
                return Array.prototype.map.call(tr.querySelectorAll('input,select'), function (i) { return i.value.replace(/[,^]/g, ' '); }).join(',');
            }).join('^');
            // the page's own extra arguments: the inputs inside #extras, by name
            Array.prototype.forEach.call(document.querySelectorAll('#extras [name]'), function (e) {
                var i = files.indexOf(e.name);
                extra[e.name] = i >= 0 ? data[i] : e.value;
            });
            extra.Student_Details = JSON.stringify(d);
            return call('Student_Registration', extra);
        }).then(function (ds) {
            var row = (ds.Table || [])[0] || {};
            if (row.msg) { say(row.msg); return; }
            location.href = 'Examination_Payment.aspx?id=' + encodeURIComponent(row.PK_Registration_ID);
        });
    };

    if (!$('Course_Type').options.length)
        call('Get_Course_Type').then(function (ds) { fill('Course_Type', ds, 'Course_Type'); });
    call('Get_State').then(function (ds) { fill('State', ds, 'State_Name'); });
    call('Get_Tehsil').then(function (ds) { fill('Tehsil', ds, 'Tehsil_Code', 'Tehsil'); });
    if ($('Board_List')) call('Get_Boards').then(function (ds) {
        $('Board_List').innerHTML = (ds.Table || []).map(function (r) { return '<option value="' + r.Board_Name + '">'; }).join('');
    });
})();
