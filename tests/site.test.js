// The demo site's jobs in Chromium, as its users run them: run.sh serves Demo/ on a free port.
const { test, before, after } = require('node:test');
const assert = require('node:assert');
const { spawn } = require('node:child_process');
const net = require('node:net');
const path = require('node:path');
const { chromium } = require('playwright-core');

let site, browser, page, base;

before(async () => {
  const port = await new Promise(done => {
    const server = net.createServer().listen(0, '127.0.0.1', () => {
      const { port } = server.address();
      server.close(() => done(port));
    });
  });
  base = `http://127.0.0.1:${port}/`;
  site = spawn(path.join(__dirname, '..', 'run.sh'), { env: { ...process.env, PORT: port }, stdio: 'inherit', detached: true });
  browser = await chromium.launch({
    executablePath: '/usr/bin/chromium',
    args: ['--no-sandbox', '--disable-background-networking', '--disable-component-update', '--disable-sync'],
  });
  page = await browser.newPage();
  for (let tries = 0; ; tries++) {
    try { if ((await fetch(base + 'Default.aspx')).ok) break; } catch (e) { if (tries > 120) throw e; }
    await new Promise(done => setTimeout(done, 1000));
  }
});

after(async () => {
  await browser?.close();
  process.kill(-site.pid, 'SIGTERM');
});

const boxes = () => Promise.all(['year', 'month', 'day'].map(part => page.inputValue(`#Calendar1_${part}`)));
const select = async () => { await page.click('text=选择'); return page.textContent('#lbMsg'); };

test('the picker shows today, and the date typed or picked comes back in the label', async () => {
  await page.goto(base + 'Default.aspx');
  const today = new Date();
  assert.deepStrictEqual(await boxes(), [today.getFullYear(), today.getMonth() + 1, today.getDate()].map(String));

  await page.fill('#Calendar1_year', '');
  await page.press('#Calendar1_year', 'a');
  await page.locator('#Calendar1_year').pressSequentially('2024');
  await page.fill('#Calendar1_month', '2');
  await page.fill('#Calendar1_day', '29');
  assert.strictEqual(await select(), '您选择的日期是：2024-2-29');

  await page.click('.DPimg');
  const grid = page.frameLocator('#iFrmCalendar');
  await grid.locator('a[title=下月]').click();
  await grid.locator('a', { hasText: /^15$/ }).click();
  assert.ok(await page.isHidden('#iFrmCalendar'));
  assert.strictEqual(await select(), '您选择的日期是：2024-3-15');

  await page.fill('#Calendar1_day', '');
  assert.strictEqual(await select(), '您选择的日期是：');
  assert.deepStrictEqual(await boxes(), ['', '', '']);

  await page.$eval('#Calendar1', input => { input.value = '&amp;'; });
  assert.strictEqual(await select(), '您选择的日期是：&amp;');
});

test('Upload.aspx saves a JPEG and its thumbnail, and refuses other types', async () => {
  await page.goto(base + 'Upload.aspx');
  const jpeg = await page.evaluate(() => {
    const canvas = document.createElement('canvas');
    canvas.width = 400; canvas.height = 200;
    return canvas.toDataURL('image/jpeg').split(',')[1];
  });
  await page.setInputFiles('input[type=file]', { name: 'a.jpg', mimeType: 'image/jpeg', buffer: Buffer.from(jpeg, 'base64') });
  await page.click('input[type=submit]');
  const paths = (await page.textContent('#lbMsg')).split('|');
  assert.match(paths.join('|'), /^upload\/o\d+\.jpg\|upload\/t\d+\.jpg$/);
  const sizes = await page.evaluate(srcs => Promise.all(srcs.map(async src => {
    const img = new Image();
    img.src = src;
    await img.decode();
    return [img.naturalWidth, img.naturalHeight];
  })), paths);
  assert.deepStrictEqual(sizes, [[400, 200], [100, 50]]);

  await page.setInputFiles('input[type=file]', { name: 'a.txt', mimeType: 'text/plain', buffer: Buffer.from('text') });
  await page.click('input[type=submit]');
  assert.strictEqual(await page.textContent('#lbMsg'), '文件格式不是gif|jpg');
});
